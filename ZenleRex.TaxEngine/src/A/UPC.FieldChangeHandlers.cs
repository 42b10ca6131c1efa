/*
 * Turns a change notice, made of a key, a second string and an index, into calls to follow-up
 * routines through one dispatcher, VAB. VAB first lets a special branch or a looked-up SPC object
 * rewrite the key, then maps it through a lazily built table to a case number that picks the
 * routines to run. Throughout the dispatch it sets N.RD to true and keeps the arguments in CE, DE
 * and EE, and its finally block puts all of them back. WAB and XAB are guarded entry points that
 * start this work from outside, and UAB copies row values from one table into another for one of
 * the cases.
 */
namespace A
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Windows.Forms;

  public abstract partial class UPC: TPC
  {
    /// <summary>
    /// Maps each rewritten key to a case number for the switch in VAB; it is static, so all
    /// instances share it, and it is built on first use.
    /// </summary>
    private static Dictionary<string, int> handlerIndex;
    /// <summary>
    /// Copies column values row by row from the first looked-up table into the third, combining in
    /// a value from the second table; nothing happens unless both the first and third tables are
    /// found.
    /// </summary>
    private void UAB()
    {
      DataTable sourceTable = N.ND(BID.B(1528));
      DataTable extraTable = N.ND(BID.B(2296));
      DataTable dataTable = N.ND(BID.B(994));
      if (sourceTable == null || dataTable == null)
      {
        return;
      }
      // The loop runs to the larger row count of the first and second tables, so the second table
      // can decide how many rows are visited.
      int count = sourceTable.Rows.Count;
      if (extraTable != null && count < extraTable.Rows.Count)
      {
        count = extraTable.Rows.Count;
      }
      for (int i = 0; i < count; i++)
      {
        // Any exception on a row is caught and dropped, so one bad row does not stop the rows
        // after it.
        try
        {
          // When XO differs from the compared key, a row is handled only if ZS of its column value
          // equals that same key; when XO matches, every row is handled.
          if (!this.XO.Equals(BID.B(1043921)))
          {
            if (!this.ZS(sourceTable.Rows[i][BID.B(2726)].ToString()).Equals(BID.B(1043921)))
            {
              continue;
            }
          }
          // Each optional column is written only when the source cell is not null, so null cells
          // leave the target value as it was.
          if (!sourceTable.Rows[i].IsNull(sourceTable.Columns[BID.B(2804)]))
          {
            N.AE(BID.B(994), BID.B(19266), i, sourceTable.Rows[i][BID.B(2804)]);
          }
          if (!sourceTable.Rows[i].IsNull(sourceTable.Columns[BID.B(2817)]))
          {
            N.AE(BID.B(994), BID.B(19277), i, sourceTable.Rows[i][BID.B(2817)]);
          }
          // This write always happens; it joins with + the QE values read at the same index i from
          // the first and second tables.
          N.AE(BID.B(994), BID.B(19288), i, (object)(N.QE(BID.B(1528), BID.B(2843), i) + N.QE(BID.B(2296), BID.B(12012), i)));
          if (!sourceTable.Rows[i].IsNull(sourceTable.Columns[BID.B(13292)]))
          {
            N.AE(BID.B(994), BID.B(19310), i, sourceTable.Rows[i][BID.B(13292)]);
          }
          if (!sourceTable.Rows[i].IsNull(sourceTable.Columns[BID.B(4917)]))
          {
            N.AE(BID.B(994), BID.B(19400), i, sourceTable.Rows[i][BID.B(4917)]);
          }
          if (!sourceTable.Rows[i].IsNull(sourceTable.Columns[BID.B(13318)]))
          {
            N.AE(BID.B(994), BID.B(19411), i, sourceTable.Rows[i][BID.B(13318)]);
          }
          // This is the last column, so the continue only skips its write when the cell is null.
          if (sourceTable.Rows[i].IsNull(sourceTable.Columns[BID.B(13541)]))
          {
            continue;
          }
          N.AE(BID.B(994), BID.B(19345), i, sourceTable.Rows[i][BID.B(13541)]);
        }
        catch (Exception)
        {
        }
      }
    }
    /// <summary>
    /// Dispatches a change: A is the key that picks the handler, B is passed to several handlers
    /// and checks, and C is an index used when rewriting the key.
    /// </summary>
    private void VAB(string A, string B, int C)
    {
      // Saves the caller's N.RD so the finally block restores it instead of forcing it to false,
      // which keeps an outer caller's value during nested dispatches.
      bool flag = N.RD;
      try
      {
        // AE and BE are cleared before any handler runs, so the finally block reacts only to what
        // is set during this dispatch.
        this.AE = false;
        this.BE = false;
        N.RD = true;
        string str = A;
        // CE, DE and EE hold the current arguments only while the dispatch runs; the finally block
        // resets them to empty and -1.
        this.CE = A;
        this.DE = B;
        this.EE = C;
        // One special key is rewritten by ZV from B and C, with NQ run after it; any other key may
        // be rewritten by the SPC that N.GF returns, and stays unchanged when none is returned.
        if (str.Equals(BID.B(1573)))
        {
          str = this.ZV(B, C);
          this.NQ();
        }
        else
        {
          SPC sPC = N.GF(str, C);
          if (sPC != null)
          {
            str = sPC.OO(A, B);
          }
        }
        // An empty rewritten key means there is nothing to dispatch, but the early return still
        // goes through the finally block.
        if (str.Length == 0)
        {
          return;
        }
        // The capacity of 73 matches the entries 0 through 72. The keys must be distinct, because
        // the collection initializer's Add throws on a duplicate. If that happens the field is
        // never assigned and stays null, so the next call tries again.
        if (UPC.handlerIndex == null)
        {
          UPC.handlerIndex = new Dictionary<string, int>(73)
          {
            { BID.B(1881), 0 },
            { BID.B(1933), 1 },
            { BID.B(2472), 2 },
            { BID.B(12), 3 },
            { BID.B(1827), 4 },
            { BID.B(2489), 5 },
            { BID.B(2524), 6 },
            { BID.B(432), 7 },
            { BID.B(1773), 8 },
            { BID.B(230), 9 },
            { BID.B(1898), 10 },
            { BID.B(2033), 11 },
            { BID.B(2087), 12 },
            { BID.B(382), 13 },
            { BID.B(239), 14 },
            { BID.B(246), 15 },
            { BID.B(97), 16 },
            { BID.B(268), 17 },
            { BID.B(1693), 18 },
            { BID.B(409), 19 },
            { BID.B(1340), 20 },
            { BID.B(2141), 21 },
            { BID.B(1051), 22 },
            { BID.B(2004), 23 },
            { BID.B(1191), 24 },
            { BID.B(1180), 25 },
            { BID.B(1232), 26 },
            { BID.B(1347), 27 },
            { BID.B(1702), 28 },
            { BID.B(954), 29 },
            { BID.B(1489), 30 },
            { BID.B(1711), 31 },
            { BID.B(1718), 32 },
            { BID.B(1551), 33 },
            { BID.B(1632), 34 },
            { BID.B(1584), 35 },
            { BID.B(1358), 36 },
            { BID.B(1124), 37 },
            { BID.B(2114), 38 },
            { BID.B(1001), 39 },
            { BID.B(1026), 40 },
            { BID.B(976), 41 },
            { BID.B(1243), 42 },
            { BID.B(965), 43 },
            { BID.B(571), 44 },
            { BID.B(1860), 45 },
            { BID.B(2330), 46 },
            { BID.B(2183), 47 },
            { BID.B(2237), 48 },
            { BID.B(359), 49 },
            { BID.B(607), 50 },
            { BID.B(1528), 51 },
            { BID.B(2453), 52 },
            { BID.B(1562), 53 },
            { BID.B(2351), 54 },
            { BID.B(2434), 55 },
            { BID.B(2415), 56 },
            { BID.B(2368), 57 },
            { BID.B(2398), 58 },
            { BID.B(2383), 59 },
            { BID.B(2296), 60 },
            { BID.B(1533), 61 },
            { BID.B(2283), 62 },
            { BID.B(1546), 63 },
            { BID.B(197), 64 },
            { BID.B(261), 65 },
            { BID.B(985), 66 },
            { BID.B(921), 67 },
            { BID.B(932), 68 },
            { BID.B(943), 69 },
            { BID.B(1305), 70 },
            { BID.B(1316), 71 },
            { BID.B(1254), 72 }
          };
        }
        int num;
        // Several case numbers share a body, and most bodies finish with SP, so the numbers mark
        // groups of handlers and not one handler each.
        if (UPC.handlerIndex.TryGetValue(str, out num))
        {
          switch (num)
          {
            case 0:
            {
              this.OQ(B);
              break;
            }
            case 1:
            case 2:
            case 3:
            {
              this.KX();
              break;
            }
            case 4:
            {
              this.DR();
              this.KX();
              break;
            }
            case 5:
            {
              this.IX();
              break;
            }
            case 6:
            case 7:
            {
              this.SW();
              break;
            }
            case 8:
            case 9:
            case 10:
            {
              this.RW();
              break;
            }
            case 11:
            {
              this.DY();
              this.RW();
              break;
            }
            case 12:
            case 13:
            {
              this.GY();
              this.VZ();
              this.SP();
              break;
            }
            case 14:
            case 15:
            {
              this.MY();
              this.SP();
              break;
            }
            case 16:
            {
              this.NZ();
              this.SP();
              break;
            }
            case 17:
            {
              this.VY();
              this.SP();
              break;
            }
            case 18:
            case 19:
            {
              this.KX();
              break;
            }
            case 20:
            {
              this.EQ();
              break;
            }
            case 21:
            case 22:
            {
              this.XY();
              this.RW();
              break;
            }
            case 23:
            {
              this.BZ();
              this.SP();
              break;
            }
            case 24:
            {
              this.AAB();
              this.RW();
              break;
            }
            case 25:
            {
              this.YZ();
              this.SP();
              break;
            }
            case 26:
            {
              this.MZ();
              this.KX();
              break;
            }
            case 27:
            {
              this.XZ();
              this.SP();
              break;
            }
            case 28:
            {
              this.VZ();
              this.SP();
              break;
            }
            case 29:
            {
              this.NX();
              this.SP();
              break;
            }
            case 30:
            {
              this.GZ();
              this.RW();
              break;
            }
            case 31:
            case 32:
            {
              this.WZ();
              this.KX();
              break;
            }
            case 33:
            {
              this.NAB();
              break;
            }
            case 34:
            case 35:
            case 36:
            {
              this.HW();
              break;
            }
            // When N.GC is set, KZ and LZ run between the N.IC.SD and N.IC.TD calls for the same
            // key. ZD is true only for the SP call that follows.
            case 37:
            {
              if (N.GC)
              {
                N.IC.SD(BID.B(1124));
              }
              this.KZ();
              this.LZ();
              if (N.GC)
              {
                N.IC.TD(BID.B(1124));
              }
              this.ZD = true;
              this.SP();
              this.ZD = false;
              break;
            }
            case 38:
            case 39:
            case 40:
            case 41:
            case 42:
            case 43:
            case 44:
            case 45:
            case 46:
            case 47:
            case 48:
            case 49:
            case 50:
            {
              this.SP();
              break;
            }
            // After UAB copies the row values, PAB runs only when B equals one particular key, and
            // SP runs last in every case.
            case 51:
            {
              this.UAB();
              if (B.Equals(BID.B(13873)))
              {
                this.PAB();
              }
              this.SP();
              break;
            }
            case 52:
            {
              this.LQ();
              // N.CF is called only when all three checks pass: B matches, XO matches, and LS
              // holds for BT's result.
              if (B.Equals(BID.B(2739)) && this.XO.Equals(BID.B(1043803)) && this.LS(this.BT(BID.B(2453), BID.B(2739))))
              {
                N.CF(null, BID.B(1052180));
              }
              this.SP();
              break;
            }
            case 53:
            {
              this.MQ();
              this.ZZ();
              this.SP();
              break;
            }
            case 54:
            case 55:
            case 56:
            {
              this.FQ();
              this.SP();
              break;
            }
            case 57:
            {
              this.HQ();
              this.SP();
              break;
            }
            case 58:
            {
              this.IQ();
              this.SP();
              break;
            }
            case 59:
            {
              this.PAB();
              this.SP();
              break;
            }
            case 60:
            case 61:
            {
              this.QAB(B);
              this.GQ();
              this.SP();
              break;
            }
            // SP(false) runs before VZ, and SP() runs again after it, so VZ's work is followed by
            // a full SP call.
            case 62:
            {
              this.KQ();
              this.ZZ();
              this.SP(false);
              this.VZ();
              this.SP();
              break;
            }
            case 63:
            {
              this.JQ();
              this.SP(false);
              this.VZ();
              this.SP();
              break;
            }
            // Case 65 runs the same body as cases 6 and 7, and cases 67 to 69 run the same body as
            // cases 1 to 3; they get their own indices only because they are separate keys.
            case 64:
            {
              this.AZ();
              this.RW();
              break;
            }
            case 65:
            {
              this.SW();
              break;
            }
            case 66:
            {
              this.RAB();
              break;
            }
            case 67:
            case 68:
            case 69:
            {
              this.KX();
              break;
            }
            case 70:
            case 71:
            {
              this.SAB();
              break;
            }
            case 72:
            {
              this.JZ();
              this.SP();
              break;
            }
          }
        }
        else if (this.GP(str, B, C))
        {
          this.RW();
        }
      }
      finally
      {
        // HW runs before HP, and each runs at most once here, however often its flag was set
        // during the dispatch; both flags are then cleared for the next call.
        if (this.BE)
        {
          this.HW();
        }
        if (this.AE)
        {
          this.HP();
        }
        this.BE = false;
        this.AE = false;
        this.CE = "";
        this.DE = "";
        this.EE = -1;
        N.RD = flag;
      }
    }
    /// <summary>
    /// An overridable step that WAB runs before SP; by default it does nothing.
    /// </summary>
    protected virtual void PQ()
    {
    }
    /// <summary>
    /// Runs PQ and then SP, but only when ED is set and A is a ZGD whose DB equals N.DB; for any
    /// other argument, including null, it returns at once.
    /// </summary>
    public void WAB(object A)
    {
      ZGD zGD = A as ZGD;
      if (!this.ED || zGD == null || zGD.DB != N.DB)
      {
        return;
      }
      N.RD = true;
      try
      {
        this.PQ();
        this.SP();
      }
      finally
      {
        // This sets N.RD to false instead of restoring an earlier value, unlike the restore in
        // VAB.
        N.RD = false;
      }
    }
    /// <summary>
    /// Ignores A and, when ED is set, dispatches B as the key with a fixed second string and index
    /// 0.
    /// </summary>
    private void XAB(object A, string B)
    {
      if (!this.ED)
      {
        return;
      }
      this.VAB(B, BID.B(1052157), 0);
    }
  }
}
