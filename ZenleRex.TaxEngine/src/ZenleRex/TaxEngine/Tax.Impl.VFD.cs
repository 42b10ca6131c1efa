/*
 * Computes and outputs one business, professional or fishing income statement for a single form
 * index. Its data sits in four related data rows, plus one extra row that is used only in the
 * fishing range. The constructor finds the rows for the index and uses the index range to choose
 * the table of output line codes. Calculate then fills the derived values across those rows in a
 * fixed order, and each later step reads totals written by an earlier one. Export, SerializeXml,
 * GetBarcodeData and FillQuebecDeclaration all read the same rows through that code table to build
 * a text record, an XML object, a barcode string and a provincial declaration. Only Export
 * recalculates before writing.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using static ZenleRex.TaxEngine.TaxDataRep;
using ZenleRex.TaxEngine.CRAXML;

namespace ZenleRex.TaxEngine
{
  public partial class VFD : TaxFormBase
  {
    /// <summary>
    /// These are the first form index of each block of six. Indexes 0–5 are VFD6, 6–11 are VFD12,
    /// 12–17 are VFD18 and 18–23 are VFD24, which is how the mcbIsFormVFD* properties test them.
    /// </summary>
    public const int mcnVFD6 = 0;
    public const int mcnVFD12 = 6;
    public const int mcnVFD18 = 12;
    public const int mcnVFD24 = 18;

    /// <summary>
    /// Number of class slots in the capital cost schedule. The loops in Calculate run from 1 to
    /// this count and append the slot number to each column-name prefix, so slot 3 reads the
    /// columns whose names end in 3.
    /// </summary>
    private static int mnArray_count = 8;

    /// <summary>
    /// These are the rows chosen in the constructor. Every calculation, validation and output
    /// method reads or writes through these fields, so they must point at rows for the same form
    /// index.
    /// </summary>
    private PCB mdrPCB;
    private QCB mdrQCB;
    private RCB mdrRCB;
    private SCB mdrSCB;
    /// <summary>
    /// Looked up only for the VFD24 range and left null otherwise. Calculate checks for null before
    /// it uses this row.
    /// </summary>
    private EZ mdrExtendedCalcCompte1;

    /// <summary>
    /// Location text for error messages. It is built in the constructor from a prefix for the form
    /// kind and a one-based position within that kind's range. ValidationErrors also tests its
    /// prefix to decide whether name and address checks apply.
    /// </summary>
    private string msErrLoc;
    /// <summary>
    /// Class numbers the schedule accepts. A class entered in a slot must equal one of these values
    /// exactly to receive additions, dispositions and a rate. Fractional entries such as 10.1 and
    /// 43.2 are distinct classes, not rounded forms of 10 and 43.
    /// </summary>
    private static double[] marrBoxes = new double[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 10.1, 11, 12, 13, 14, 16, 17, 18, 20, 21, 22, 23, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 37, 38, 39, 40, 41, 42, 43, 43.1, 43.2, 44, 45, 46, 50, 52 };
    /// <summary>
    /// Output code table chosen by the constructor. In each row, column 0 is the code written to
    /// output, column 1 is the source column name, and column 2 is the key that mGetTargetRow turns
    /// into the row holding that column.
    /// </summary>
    private string[,] marrSaveToTarget;

    /// <summary>
    /// Protected copies of the private row references and the form index, set once in the
    /// constructor. Code outside this part of the class that reads them sees the same rows
    /// Calculate updates.
    /// </summary>
    protected int mnFormIndex;
    protected PCB m_drPCB;
    protected QCB m_drQCB;
    protected RCB m_drRCB;
    protected SCB m_drSCB;

    /// <summary>
    /// Code table for the VFD6 and VFD12 ranges; the constructor assigns it to both. Rows are
    /// grouped by their third column, and that key sends each source column to a different data
    /// row.
    /// </summary>
    private static string[,] marrVFD06_SaveToTarget = new string[,]
    {
      { StringTable.Get(1125997), StringTable.Get(33051), StringTable.Get(1043441) },
      { StringTable.Get(1126006), StringTable.Get(33062), StringTable.Get(1043441) },
      { StringTable.Get(1064318), StringTable.Get(33088), StringTable.Get(1043441) },
      { StringTable.Get(1051437), StringTable.Get(33142), StringTable.Get(1043441) },
      { StringTable.Get(1126015), StringTable.Get(33181), StringTable.Get(1043441) },
      { StringTable.Get(1126024), StringTable.Get(33192), StringTable.Get(1043441) },
      { StringTable.Get(1126033), StringTable.Get(33203), StringTable.Get(1043441) },
      { StringTable.Get(1126042), StringTable.Get(33214), StringTable.Get(1043441) },
      { StringTable.Get(1126051), StringTable.Get(33225), StringTable.Get(1043441) },
      { StringTable.Get(1126060), StringTable.Get(33266), StringTable.Get(1043441) },
      { StringTable.Get(1126069), StringTable.Get(33277), StringTable.Get(1043441) },
      { StringTable.Get(1050409), StringTable.Get(33288), StringTable.Get(1043441) },
      { StringTable.Get(1064327), StringTable.Get(33299), StringTable.Get(1043441) },
      { StringTable.Get(1126078), StringTable.Get(33310), StringTable.Get(1043441) },
      { StringTable.Get(1126087), StringTable.Get(33321), StringTable.Get(1043441) },
      { StringTable.Get(1126096), StringTable.Get(33332), StringTable.Get(1043441) },
      { StringTable.Get(1126105), StringTable.Get(33343), StringTable.Get(1043441) },
      { StringTable.Get(1064336), StringTable.Get(33354), StringTable.Get(1043441) },
      { StringTable.Get(1064345), StringTable.Get(33365), StringTable.Get(1043441) },
      { StringTable.Get(1064354), StringTable.Get(33376), StringTable.Get(1043441) },
      { StringTable.Get(1064363), StringTable.Get(33387), StringTable.Get(1043441) },
      { StringTable.Get(1044083), StringTable.Get(33398), StringTable.Get(1043441) },
      { StringTable.Get(1064372), StringTable.Get(33409), StringTable.Get(1043441) },
      { StringTable.Get(1064381), StringTable.Get(33420), StringTable.Get(1043441) },
      { StringTable.Get(1126114), StringTable.Get(33431), StringTable.Get(1043441) },
      { StringTable.Get(1064390), StringTable.Get(33442), StringTable.Get(1043441) },
      { StringTable.Get(1064399), StringTable.Get(33453), StringTable.Get(1043441) },
      { StringTable.Get(1126123), StringTable.Get(33464), StringTable.Get(1043441) },
      { StringTable.Get(1064408), StringTable.Get(33475), StringTable.Get(1043441) },
      { StringTable.Get(1044101), StringTable.Get(33486), StringTable.Get(1043441) },
      { StringTable.Get(1064417), StringTable.Get(33497), StringTable.Get(1043441) },
      { StringTable.Get(1064426), StringTable.Get(33508), StringTable.Get(1043441) },
      { StringTable.Get(1126132), StringTable.Get(25002), StringTable.Get(1043441) },
      { StringTable.Get(1064471), StringTable.Get(25013), StringTable.Get(1043441) },
      { StringTable.Get(1126141), StringTable.Get(33549), StringTable.Get(1043441) },
      { StringTable.Get(1050418), StringTable.Get(33571), StringTable.Get(1043441) },
      { StringTable.Get(1064480), StringTable.Get(32259), StringTable.Get(1043450) },
      { StringTable.Get(1064489), StringTable.Get(32283), StringTable.Get(1043450) },
      { StringTable.Get(1064444), StringTable.Get(32307), StringTable.Get(1043450) },
      { StringTable.Get(1050445), StringTable.Get(22736), StringTable.Get(1043450) },
      { StringTable.Get(1126150), StringTable.Get(27454), StringTable.Get(1043450) },
      { StringTable.Get(1126159), StringTable.Get(27465), StringTable.Get(1043450) },
      { StringTable.Get(1126168), StringTable.Get(27476), StringTable.Get(1043450) },
      { StringTable.Get(1064498), StringTable.Get(27198), StringTable.Get(1043444) },
      { StringTable.Get(1064507), StringTable.Get(27279), StringTable.Get(1043444) },
      { StringTable.Get(1064516), StringTable.Get(27318), StringTable.Get(1043444) },
      { StringTable.Get(1064525), StringTable.Get(27399), StringTable.Get(1043444) },
      { StringTable.Get(1064534), StringTable.Get(27410), StringTable.Get(1043444) },
      { StringTable.Get(1064543), StringTable.Get(27421), StringTable.Get(1043444) }
    };

    /// <summary>
    /// Code table for the VFD18 range. It holds the same rows as the VFD6/VFD12 table in the same
    /// order, minus some rows, so those lines are never output for this range.
    /// </summary>
    private static string[,] marrVFD18_SaveToTarget = new string[,]
    {
      { StringTable.Get(1125997), StringTable.Get(33051), StringTable.Get(1043441) },
      { StringTable.Get(1126006), StringTable.Get(33062), StringTable.Get(1043441) },
      { StringTable.Get(1064318), StringTable.Get(33088), StringTable.Get(1043441) },
      { StringTable.Get(1051437), StringTable.Get(33142), StringTable.Get(1043441) },
      { StringTable.Get(1064327), StringTable.Get(33299), StringTable.Get(1043441) },
      { StringTable.Get(1126078), StringTable.Get(33310), StringTable.Get(1043441) },
      { StringTable.Get(1126087), StringTable.Get(33321), StringTable.Get(1043441) },
      { StringTable.Get(1126096), StringTable.Get(33332), StringTable.Get(1043441) },
      { StringTable.Get(1126105), StringTable.Get(33343), StringTable.Get(1043441) },
      { StringTable.Get(1064336), StringTable.Get(33354), StringTable.Get(1043441) },
      { StringTable.Get(1064345), StringTable.Get(33365), StringTable.Get(1043441) },
      { StringTable.Get(1064354), StringTable.Get(33376), StringTable.Get(1043441) },
      { StringTable.Get(1064363), StringTable.Get(33387), StringTable.Get(1043441) },
      { StringTable.Get(1044083), StringTable.Get(33398), StringTable.Get(1043441) },
      { StringTable.Get(1064372), StringTable.Get(33409), StringTable.Get(1043441) },
      { StringTable.Get(1064381), StringTable.Get(33420), StringTable.Get(1043441) },
      { StringTable.Get(1126114), StringTable.Get(33431), StringTable.Get(1043441) },
      { StringTable.Get(1064390), StringTable.Get(33442), StringTable.Get(1043441) },
      { StringTable.Get(1064399), StringTable.Get(33453), StringTable.Get(1043441) },
      { StringTable.Get(1126123), StringTable.Get(33464), StringTable.Get(1043441) },
      { StringTable.Get(1064408), StringTable.Get(33475), StringTable.Get(1043441) },
      { StringTable.Get(1044101), StringTable.Get(33486), StringTable.Get(1043441) },
      { StringTable.Get(1064417), StringTable.Get(33497), StringTable.Get(1043441) },
      { StringTable.Get(1064426), StringTable.Get(33508), StringTable.Get(1043441) },
      { StringTable.Get(1126132), StringTable.Get(25002), StringTable.Get(1043441) },
      { StringTable.Get(1064471), StringTable.Get(25013), StringTable.Get(1043441) },
      { StringTable.Get(1126141), StringTable.Get(33549), StringTable.Get(1043441) },
      { StringTable.Get(1050418), StringTable.Get(33571), StringTable.Get(1043441) },
      { StringTable.Get(1064480), StringTable.Get(32259), StringTable.Get(1043450) },
      { StringTable.Get(1064489), StringTable.Get(32283), StringTable.Get(1043450) },
      { StringTable.Get(1064444), StringTable.Get(32307), StringTable.Get(1043450) },
      { StringTable.Get(1050445), StringTable.Get(22736), StringTable.Get(1043450) },
      { StringTable.Get(1126150), StringTable.Get(27454), StringTable.Get(1043450) },
      { StringTable.Get(1126159), StringTable.Get(27465), StringTable.Get(1043450) },
      { StringTable.Get(1126168), StringTable.Get(27476), StringTable.Get(1043450) },
      { StringTable.Get(1064498), StringTable.Get(27198), StringTable.Get(1043444) },
      { StringTable.Get(1064507), StringTable.Get(27279), StringTable.Get(1043444) },
      { StringTable.Get(1064516), StringTable.Get(27318), StringTable.Get(1043444) },
      { StringTable.Get(1064525), StringTable.Get(27399), StringTable.Get(1043444) },
      { StringTable.Get(1064534), StringTable.Get(27410), StringTable.Get(1043444) },
      { StringTable.Get(1064543), StringTable.Get(27421), StringTable.Get(1043444) }
    };

    /// <summary>
    /// Code table for the VFD24 range. It has its own codes and order, and it includes source
    /// columns that the other two tables do not use.
    /// </summary>
    private static string[,] marrVFD24_SaveToTarget = new string[,]
    {
      { StringTable.Get(1126177), StringTable.Get(33659), StringTable.Get(1043441) },
      { StringTable.Get(1051437), StringTable.Get(33142), StringTable.Get(1043441) },
      { StringTable.Get(1126186), StringTable.Get(33749), StringTable.Get(1043441) },
      { StringTable.Get(1126195), StringTable.Get(33760), StringTable.Get(1043441) },
      { StringTable.Get(1126105), StringTable.Get(33343), StringTable.Get(1043441) },
      { StringTable.Get(1126204), StringTable.Get(33771), StringTable.Get(1043441) },
      { StringTable.Get(1064336), StringTable.Get(33354), StringTable.Get(1043441) },
      { StringTable.Get(1064345), StringTable.Get(33365), StringTable.Get(1043441) },
      { StringTable.Get(1044083), StringTable.Get(33398), StringTable.Get(1043441) },
      { StringTable.Get(1126087), StringTable.Get(33321), StringTable.Get(1043441) },
      { StringTable.Get(1064372), StringTable.Get(33409), StringTable.Get(1043441) },
      { StringTable.Get(1064381), StringTable.Get(33420), StringTable.Get(1043441) },
      { StringTable.Get(1126213), StringTable.Get(33782), StringTable.Get(1043441) },
      { StringTable.Get(1064390), StringTable.Get(33442), StringTable.Get(1043441) },
      { StringTable.Get(1064408), StringTable.Get(33475), StringTable.Get(1043441) },
      { StringTable.Get(1126222), StringTable.Get(33842), StringTable.Get(1043441) },
      { StringTable.Get(1064426), StringTable.Get(33508), StringTable.Get(1043441) },
      { StringTable.Get(1064471), StringTable.Get(25013), StringTable.Get(1043441) },
      { StringTable.Get(1126132), StringTable.Get(25002), StringTable.Get(1043441) },
      { StringTable.Get(1126141), StringTable.Get(33549), StringTable.Get(1043441) },
      { StringTable.Get(1050418), StringTable.Get(33571), StringTable.Get(1043441) },
      { StringTable.Get(1064489), StringTable.Get(32283), StringTable.Get(1043450) },
      { StringTable.Get(1064444), StringTable.Get(32307), StringTable.Get(1043450) },
      { StringTable.Get(1050445), StringTable.Get(22736), StringTable.Get(1043450) },
      { StringTable.Get(1126150), StringTable.Get(27454), StringTable.Get(1043450) },
      { StringTable.Get(1126159), StringTable.Get(27465), StringTable.Get(1043450) },
      { StringTable.Get(1126168), StringTable.Get(27476), StringTable.Get(1043450) },
      { StringTable.Get(1064498), StringTable.Get(27198), StringTable.Get(1043444) },
      { StringTable.Get(1064507), StringTable.Get(27279), StringTable.Get(1043444) },
      { StringTable.Get(1064516), StringTable.Get(27318), StringTable.Get(1043444) },
      { StringTable.Get(1064525), StringTable.Get(27399), StringTable.Get(1043444) },
      { StringTable.Get(1064534), StringTable.Get(27410), StringTable.Get(1043444) },
      { StringTable.Get(1064543), StringTable.Get(27421), StringTable.Get(1043444) }
    };

    /// <summary>
    /// Each loop walks its table and stops at the first row whose FormIndex matches, so the field
    /// holds that row. If no row matches, the field keeps the last row the loop visited. The form
    /// index is then stored, and the range properties read it to choose the code table, the error
    /// location prefix and the starting pair of option flags. For index 8 the VFD12 branch runs,
    /// and the location number is 8 - 6 + 1 = 3.
    /// </summary>
    public VFD(TaxYearConst pnTaxYear, int pnFormIndex) : base(pnTaxYear)
    {
      foreach (DataRow loDR in Session.Data.PCB.Rows)
      {
        mdrPCB = loDR as PCB;
        if (mdrPCB.FormIndex == pnFormIndex)
        {
          break;
        }
      }
      foreach (DataRow loDR in Session.Data.QCB.Rows)
      {
        mdrQCB = loDR as QCB;
        if (mdrQCB.FormIndex == pnFormIndex)
        {
          break;
        }
      }
      foreach (DataRow loDR in Session.Data.RCB.Rows)
      {
        mdrRCB = loDR as RCB;
        if (mdrRCB.FormIndex == pnFormIndex)
        {
          break;
        }
      }
      foreach (DataRow loDR in Session.Data.SCB.Rows)
      {
        mdrSCB = loDR as SCB;
        if (mdrSCB.FormIndex == pnFormIndex)
        {
          break;
        }
      }

      // Mirrors the chosen rows into the protected fields. This must happen after the lookups, or
      // the copies would be null.
      m_drPCB = mdrPCB;
      m_drQCB = mdrQCB;
      m_drRCB = mdrRCB;
      m_drSCB = mdrSCB;

      mdrExtendedCalcCompte1 = null;

      // Must be assigned before any mcbIsFormVFD* property is read below, because those properties
      // test this field.
      mnFormIndex = pnFormIndex;
      if (mcbIsFormVFD6)
      {
        marrSaveToTarget = marrVFD06_SaveToTarget;

        // The position shown in messages is one-based. Form index 0 appears as 1, and each later
        // range subtracts its start constant before adding 1.
        msErrLoc = StringTable.Get(1125901) + (pnFormIndex + 1) + StringTable.Get(1044448);

        // The business ranges and the professional range set the two option flags to opposite
        // values. Calculate restores these same pairs when a conflicting choice is found.
        mdrPCB.OptionFlagA = StringTable.Get(1043522);
        mdrPCB.OptionFlagB = StringTable.Get(1051727);
        return;
      }
      else if (mcbIsFormVFD12)
      {
        marrSaveToTarget = marrVFD06_SaveToTarget;

        msErrLoc = StringTable.Get(1125924) + (pnFormIndex - mcnVFD12 + 1) + StringTable.Get(1044448);

        mdrPCB.OptionFlagA = StringTable.Get(1043522);
        mdrPCB.OptionFlagB = StringTable.Get(1051727);
        return;
      }
      else if (mcbIsFormVFD18)
      {
        marrSaveToTarget = marrVFD18_SaveToTarget;

        msErrLoc = StringTable.Get(1125961) + (pnFormIndex - mcnVFD18 + 1) + StringTable.Get(1044448);

        mdrPCB.OptionFlagB = StringTable.Get(1043522);
        mdrPCB.OptionFlagA = StringTable.Get(1051727);
        return;
      }
      else if (mcbIsFormVFD24)
      {
        marrSaveToTarget = marrVFD24_SaveToTarget;

        msErrLoc = StringTable.Get(1125984) + (pnFormIndex - mcnVFD24 + 1) + StringTable.Get(1044448);

        mdrPCB.OptionFlagB = StringTable.Get(1051727);
        mdrPCB.OptionFlagA = StringTable.Get(1051727);

        // The extra row is looked up only for the fishing range. For the other ranges it stays
        // null, and Calculate then adds no extra reduction.
        foreach (DataRow loDR in Session.Data.EZ.Rows)
        {
          mdrExtendedCalcCompte1 = loDR as EZ;
          if (mdrExtendedCalcCompte1.FormIndex == pnFormIndex)
          {
            break;
          }
        }
      }
    }

    /// <summary>
    /// Returns the same row as the private field. It is not the protected field with a similar
    /// name, although both hold the same reference after construction.
    /// </summary>
    protected PCB m_drPCB_
    {
      get { return mdrPCB; }
    }
    /// <summary>
    /// True for any index below 6, so the range tests below are meant to be read in this order.
    /// </summary>
    protected bool mcbIsFormVFD6
    {
      get { return (mnFormIndex < mcnVFD12); }
    }
    protected bool mcbIsFormVFD12
    {
      get { return (mnFormIndex >= mcnVFD12 && mnFormIndex < mcnVFD18); }
    }
    protected bool mcbIsFormVFD18
    {
      get { return (mnFormIndex >= mcnVFD18 && mnFormIndex < mcnVFD24); }
    }
    protected bool mcbIsFormVFD24
    {
      // The upper bound is 24. An index of 24 or more matches none of the four ranges, so every
      // range-specific branch in the class is skipped for it.
      get { return (mnFormIndex >= mcnVFD24 && mnFormIndex < 24); }
    }

    /// <summary>
    /// Reads the class number stored in the slot's class column, converting blank or unreadable
    /// values to 0, and passes it to the overload below.
    /// </summary>
    private bool mcbIsFieldsSR(int pnItemIndex, double pdValue)
    {
      double ldTaxCreditRate = m_convertStringToDouble(mdrRCB[StringTable.Get(6823) + pnItemIndex]);
      return mcbIsFieldsSR(ldTaxCreditRate, pdValue);
    }
    /// <summary>
    /// The rate is truncated to an integer before the switch, so 43.1 is treated as 43 and returns
    /// true. Calculate uses false to skip the half-of-net-additions reduction, which leaves the
    /// full balance as the base for classes 12, 13, 14, 27, 34 and 52.
    /// </summary>
    protected bool mcbIsFieldsSR(double pdTaxCreditRate, double pdValue)
    {
      int lnTaxCreditRate = (int)pdTaxCreditRate;
      switch (lnTaxCreditRate)
      {
        case 12:
        case 13:
        case 14:
        case 27:
        case 34:
        case 52:
          return false;
      }
      return true; 
    }

    /// <summary>
    /// Returns the percentage rate for a class number, and Calculate divides it by 100. The
    /// fractional classes are tested first because the integer switch truncates: without that test,
    /// 43.2 would fall into case 43 and get 30 instead of 50. Any class not listed returns 0, which
    /// makes its maximum claim 0.
    /// </summary>
    protected double mGetMaximumBaseSalaryByFundTaxCreditRate(double pnTaxCreditRate)
    {
      if (AreEqual(pnTaxCreditRate, 10.1) || AreEqual(pnTaxCreditRate, 43.1))
      {
        return 30;
      }
      else if (AreEqual(pnTaxCreditRate, 43.2))
      {
        return 50;
      }
      else if (AreEqual(pnTaxCreditRate, 8.1))
      {
        return 33.333;
      }

      int lnTaxCreditRate = (int)pnTaxCreditRate;
      switch (lnTaxCreditRate)
      {
        case 1: return 4;
        case 2:
        case 4: return 6;
        case 3:
        case 26: return 5;
        case 5:
        case 6: return 10;
        case 7: return 15;
        case 8: return 20;
        case 9:
        case 39:
        case 41:
        case 44: return 25;
        case 10:
        case 28:
        case 38:
        case 40:
        case 43:
        case 46: return 30;
        case 11: return 35;
        case 12:
        case 13:
        case 14:
        case 23:
        case 25:
        case 27:
        case 34:
        case 52: return 100;
        case 16: return 40;
        case 17: return 8;
        case 18: return 60;
        case 20: return 20;
        case 21:
        case 22:
        case 29: return 50;
        case 50: return 55;

        case 30: return 40;
        case 31: return 5;
        case 32: return 10;
        case 42: return 12;
        case 33:
        case 37: return 15;
        case 35: return 7;
        case 45: return 45;
      }
      return 0;
    }

    /// <summary>
    /// Chooses the industry-code check by range. The fishing range uses its own category rule, and
    /// the other three ranges share one.
    /// </summary>
    private bool mbIsExtendedCalcCompte1InputCategory(string psValue)
    {
      if (mcbIsFormVFD24)
      {
        return mbIsExtendedCalcCompte1InputCategory_VFD24(psValue);
      }
      return mbIsExtendedCalcCompte1InputCategory_VFD6_12_18(psValue);
    }

    /// <summary>
    /// Adds up the business portions of the three equipment additions and three building additions
    /// whose class equals the slot's class, then writes the sum to that slot's additions column.
    /// For example, equipment class 1 set to 8 with 1000 and building class 2 set to 8 with 500
    /// gives the class-8 slot 1500. The comparison is exact double equality.
    /// </summary>
    private void mbCalculateSQColumnsForVFDSQAB(double pdTaxCreditRate, int pnSRIndex)
    {
      double ldValue = 0;
      if ((double)mdrRCB.AddEquipClass1 == pdTaxCreditRate)
      {
        ldValue += mdrRCB.AddEquipBusiness1;
      }
      if (mdrRCB.AddEquipClass2 == pdTaxCreditRate)
      {
        ldValue += mdrRCB.AddEquipBusiness2;
      }
      if (mdrRCB.AddEquipClass3 == pdTaxCreditRate)
      {
        ldValue += mdrRCB.AddEquipBusiness3;
      }
      if (mdrRCB.AddBuildingClass1 == pdTaxCreditRate)
      {
        ldValue += mdrRCB.AddBuildingBusiness1;
      }
      if (mdrRCB.AddBuildingClass2 == pdTaxCreditRate)
      {
        ldValue += mdrRCB.AddBuildingBusiness2;
      }
      if (mdrRCB.AddBuildingClass3 == pdTaxCreditRate)
      {
        ldValue += mdrRCB.AddBuildingBusiness3;
      }
      mdrRCB[StringTable.Get(6833) + pnSRIndex] = ldValue;
    }

    /// <summary>
    /// Uses the same matching as the additions method but for the disposition entries, and writes
    /// the slot's dispositions column. Calculate has already computed the business portions it
    /// reads.
    /// </summary>
    private void mCalculateDispositionsByClass(double pdTaxCreditRate, int pnSRIndex)
    {
      double ldValue = 0;
      if ((double)mdrRCB.DispEquipClass1 == pdTaxCreditRate)
      {
        ldValue += mdrRCB.DispEquipBusiness1;
      }
      if (mdrRCB.DispEquipClass2 == pdTaxCreditRate)
      {
        ldValue += mdrRCB.DispEquipBusiness2;
      }
      if (mdrRCB.DispEquipClass3 == pdTaxCreditRate)
      {
        ldValue += mdrRCB.DispEquipBusiness3;
      }
      if (mdrRCB.DispBuildingClass1 == pdTaxCreditRate)
      {
        ldValue += mdrRCB.DispBuildingBusiness1;
      }
      if (mdrRCB.DispBuildingClass2 == pdTaxCreditRate)
      {
        ldValue += mdrRCB.DispBuildingBusiness2;
      }
      if (mdrRCB.DispBuildingClass3 == pdTaxCreditRate)
      {
        ldValue += mdrRCB.DispBuildingBusiness3;
      }
      mdrRCB[StringTable.Get(37895) + pnSRIndex] = ldValue;
    }

    /// <summary>
    /// Limits 1 and 2 allow the entered amount up to base × rate. Limits 3 and 4 store base × 0.85
    /// as their maximum, but they cap the net amount by their own Cap column.
    /// </summary>
    private void mCalculateScheduleLimits()
    {
      double ldValue = 0;

      mdrSCB.Limit1Maximum = mdrSCB.Limit1Base * mdrSCB.Limit1Rate;
      mdrSCB.Limit1Allowed = mdrSCB.Limit1Amount;
      if (mdrSCB.Limit1Allowed > mdrSCB.Limit1Maximum)
      {
        mdrSCB.Limit1Allowed = mdrSCB.Limit1Maximum;
      }
      mdrSCB.Limit1Result = mdrSCB.Limit1Allowed;

      mdrSCB.Limit2Maximum = mdrSCB.Limit2Base * mdrSCB.Limit2Rate;
      mdrSCB.Limit2Allowed = mdrSCB.Limit2Amount;
      if (mdrSCB.Limit2Allowed > mdrSCB.Limit2Maximum)
      {
        mdrSCB.Limit2Allowed = mdrSCB.Limit2Maximum;
      }
      mdrSCB.Limit2Result = mdrSCB.Limit2Allowed;

      mdrSCB.Limit3Maximum = mdrSCB.Limit3Base * 0.85;
      mdrSCB.Limit3Net = mdrSCB.Limit3Amount - mdrSCB.Limit3Reduction;
      mdrSCB.Limit3Allowed = mdrSCB.Limit3Net;
      if (mdrSCB.Limit3Allowed > mdrSCB.Limit3Cap)
      {
        mdrSCB.Limit3Allowed = mdrSCB.Limit3Cap;
      }
      mdrSCB.Limit3Result = mdrSCB.Limit3Allowed;

      mdrSCB.Limit4Maximum = mdrSCB.Limit4Base * 0.85;
      mdrSCB.Limit4Net = mdrSCB.Limit4Amount - mdrSCB.Limit4Reduction;
      mdrSCB.Limit4Allowed = mdrSCB.Limit4Net;
      if (mdrSCB.Limit4Allowed > mdrSCB.Limit4Cap)
      {
        mdrSCB.Limit4Allowed = mdrSCB.Limit4Cap;
      }
      mdrSCB.Limit4Result = mdrSCB.Limit4Allowed;

      ldValue = 0;
      // Sums the eight expense columns numbered 3 to 10 for the first vehicle. The suffix after
      // the number selects the vehicle.
      for (int li = 3; li <= 10; li++)
      {
        ldValue += m_convertStringToDouble(mdrSCB[StringTable.Get(22663) + li + StringTable.Get(1043441)]);
      }
      mdrSCB.Vehicle1Expenses = ldValue;
      ldValue = 0;
      // The business share is business km / total km. When total km is zero the ratio stays 0, so
      // the business portion is 0 and only interest and leasing count. For example, 4000 of
      // expenses with 15000 of 20000 km gives 3000.
      if (IsNonZero(mdrSCB.Vehicle1TotalKm))
      {
        ldValue = mdrSCB.Vehicle1BusinessKm / mdrSCB.Vehicle1TotalKm;
      }
      mdrSCB.Vehicle1BusinessPortion = mdrSCB.Vehicle1Expenses * ldValue;
      mdrSCB.Vehicle1Allowable = mdrSCB.Vehicle1BusinessPortion + mdrSCB.Vehicle1Interest + mdrSCB.Vehicle1Leasing;

      ldValue = 0;
      for (int li = 3; li <= 10; li++)
      {
        ldValue += m_convertStringToDouble(mdrSCB[StringTable.Get(22663) + li + StringTable.Get(1043450)]);
      }
      mdrSCB.Vehicle2Expenses = ldValue;
      ldValue = 0;
      if (IsNonZero(mdrSCB.Vehicle2TotalKm))
      {
        ldValue = mdrSCB.Vehicle2BusinessKm / mdrSCB.Vehicle2TotalKm;
      }
      mdrSCB.Vehicle2BusinessPortion = mdrSCB.Vehicle2Expenses * ldValue;
      mdrSCB.Vehicle2Allowable = mdrSCB.Vehicle2BusinessPortion + mdrSCB.Vehicle2Interest + mdrSCB.Vehicle2Leasing;

      mdrSCB.VehicleExpensesTotal = mdrSCB.Vehicle1Allowable + mdrSCB.Vehicle2Allowable;
      // Writes the vehicle total into Expense11. The net income methods sum Expense11, so
      // Calculate must run this method before them.
      mdrPCB.Expense11 = mdrSCB.VehicleExpensesTotal;
    }

    /// <summary>
    /// Sum of the two utility amounts on the home-office row.
    /// </summary>
    protected double mcdHomeHeatAndElectricity
    {
      get { return mdrQCB.HomeHeat + mdrQCB.HomeElectricity; }
    }
    /// <summary>
    /// Business portion divided by personal portion. It returns 1 when either value is zero, which
    /// avoids dividing by zero. For example, 300 and 1200 give 0.25.
    /// </summary>
    protected double mcdHomeBusinessRatio
    {
      get
      {
        if (IsNonZero(mdrQCB.HomeBusinessPortion))
        {
          if (IsNonZero(mdrQCB.HomePersonalPortion))
          {
            return mdrQCB.HomeBusinessPortion / mdrQCB.HomePersonalPortion;
          }
        }
        return 1;
      }
    }

    /// <summary>
    /// Builds the home-office deduction from the expense total less the personal portion, plus the
    /// prior carry-forward and the capital cost. The deduction is limited to the income before home
    /// office, floored at zero. For example, a subtotal of 5000 against income of 3000 allows 3000,
    /// and the carry-forward column gets the difference. IncomeBeforeHomeOffice must be set before
    /// this runs.
    /// </summary>
    private void mCalculateHomeOffice()
    {
      mdrQCB.HomeExpensesTotal = mdrQCB.HomeHeat + mdrQCB.HomeElectricity + mdrQCB.HomeInsurance + mdrQCB.HomeMaintenance + mdrQCB.HomeMortgageInterest + mdrQCB.HomePropertyTaxes + mdrQCB.HomeOther;
      mdrQCB.HomeBusinessPortion = PositiveDifference(mdrQCB.HomeExpensesTotal, mdrQCB.HomePersonalPortion);
      mdrQCB.HomeSubtotal = mdrQCB.HomeBusinessPortion + mdrQCB.HomeCarryForwardPrior + mdrQCB.HomeCapitalCost;
      if (mdrQCB.IncomeBeforeHomeOffice < 0)
      {
        mdrQCB.HomeIncomeLimit = 0;
      }
      else
      {
        mdrQCB.HomeIncomeLimit = mdrQCB.IncomeBeforeHomeOffice;
      }
      mdrQCB.HomeCarryForward = PositiveDifference(mdrQCB.HomeSubtotal, mdrQCB.HomeIncomeLimit);
      if (mdrQCB.HomeSubtotal < mdrQCB.HomeIncomeLimit)
      {
        mdrQCB.HomeAllowable = mdrQCB.HomeSubtotal;
      }
      else
      {
        mdrQCB.HomeAllowable = mdrQCB.HomeIncomeLimit;
      }
      mdrQCB.HomeDeduction = mdrQCB.HomeAllowable;
    }

    private double m_convertStringToDouble(object pvValue)
    {
      try
      {
        return Convert.ToDouble(pvValue);
      }
      catch (Exception)
      {
        return 0;
      }
    }

    /// <summary>
    /// Clears the professional-income columns first, so values from an earlier professional
    /// calculation on the same row do not carry over.
    /// </summary>
    private void mCalculateBusinessIncome()
    {
      mdrPCB.LinkedSales = 0;
      mdrPCB.ProfessionalFees = 0;
      mdrPCB.ProfessionalFeesTax = 0;
      mdrPCB.ProfessionalFeesAdjustment = 0;
      mdrPCB.WorkInProgressStart = 0;
      mdrPCB.WorkInProgressEnd = 0;
      mdrPCB.ProfessionalFeesDeductions = 0;
      mdrPCB.ProfessionalFeesNet = 0;
      mdrPCB.ProfessionalOtherFees = 0;
      mdrPCB.ProfessionalIncome = mdrPCB.ProfessionalIncomeAdjustment = 0;
      // Linked sales are pulled only for the first form of the VFD12 range (index 6) and the first
      // form of the VFD6 range (index 0). All other forms start from 0 and use only
      // AdditionalSales.
      if (mcbIsFormVFD12)
      {
        if (mnFormIndex == mcnVFD12)
        {
          mdrPCB.LinkedSales = GetLinkedAmount(StringTable.Get(2296), StringTable.Get(2843));
        }
      }
      else if (mcbIsFormVFD6 && mnFormIndex == 0)
      {
        mdrPCB.LinkedSales = GetLinkedAmount(StringTable.Get(2296), StringTable.Get(13378));
      }
      mdrPCB.GrossSales = mdrPCB.LinkedSales + mdrPCB.AdditionalSales;
      mdrPCB.SalesAdjustments = mdrPCB.SalesTaxIncluded + mdrPCB.SalesReturns;
      mdrPCB.NetSales = PositiveDifference(mdrPCB.GrossSales, mdrPCB.SalesAdjustments);
      mdrPCB.NetFees = PositiveDifference(mdrPCB.GrossFees, mdrPCB.FeeAdjustments);
      mdrPCB.GrossBusinessIncome = mdrPCB.NetGrossIncome = mdrPCB.NetSales + mdrPCB.NetFees;
      mdrPCB.OtherIncomeTotal = mdrPCB.OtherIncome + mdrPCB.ReserveIncome;
      mdrPCB.OtherIncomeSubtotal = mdrPCB.SubsidyIncome + mdrPCB.OtherIncomeTotal;
      mdrPCB.GrossIncome = mdrPCB.OtherIncomeSubtotal + mdrPCB.NetGrossIncome;
      // Cost of goods sold is the sum of the five cost lines less closing inventory. Gross profit
      // then takes it away from all gross income, including other income.
      mdrPCB.CostOfGoodsSubtotal = mdrPCB.CostOfGoods1 + mdrPCB.CostOfGoods2 + mdrPCB.CostOfGoods3 + mdrPCB.CostOfGoods4 + mdrPCB.CostOfGoods5;
      mdrPCB.CostOfGoodsSold = mdrPCB.CostOfGoodsSubtotal - mdrPCB.ClosingInventory;
      mdrPCB.GrossProfit = mdrPCB.GrossIncome - mdrPCB.CostOfGoodsSold;
    }

    /// <summary>
    /// Clears the sales and fee columns the business calculation uses, so a form that changes range
    /// does not keep old business totals.
    /// </summary>
    private void mCalculateProfessionalIncome()
    {
      mdrPCB.GrossBusinessIncome = mdrPCB.GrossSales = mdrPCB.LinkedSales = mdrPCB.AdditionalSales = 0;
      mdrPCB.GrossFees = 0;
      mdrPCB.FeeAdjustments = 0;
      mdrPCB.ProfessionalFeesDeductions = mdrPCB.ProfessionalFeesTax + mdrPCB.ProfessionalFeesAdjustment;
      mdrPCB.ProfessionalFeesNet = mdrPCB.ProfessionalFees - mdrPCB.ProfessionalFeesDeductions;
      mdrPCB.WorkInProgressChange = mdrPCB.WorkInProgressStart - mdrPCB.WorkInProgressEnd;
      mdrPCB.ProfessionalIncome = mdrPCB.NetGrossIncome = mdrPCB.ProfessionalFeesNet + mdrPCB.ProfessionalOtherFees + mdrPCB.WorkInProgressChange;
      // Negative professional income is floored at zero before other income is added.
      if (mdrPCB.NetGrossIncome < 0)
      {
        mdrPCB.NetGrossIncome = mdrPCB.ProfessionalIncome = 0;
      }
      mdrPCB.OtherIncomeTotal = mdrPCB.OtherIncome + mdrPCB.ReserveIncome;
      mdrPCB.OtherIncomeSubtotal = mdrPCB.SubsidyIncome + mdrPCB.OtherIncomeTotal;
      mdrPCB.GrossIncome = mdrPCB.OtherIncomeSubtotal + mdrPCB.NetGrossIncome;
    }

    /// <summary>
    /// Only the first fishing form (index 18) pulls linked amounts, from two sources. Every other
    /// fishing form uses AdditionalSales alone.
    /// </summary>
    private void mCalculateFishingIncome()
    {
      if (mnFormIndex == mcnVFD24)
      {
        mdrPCB.LinkedSales = GetLinkedAmount(StringTable.Get(2383), StringTable.Get(2778)) + GetLinkedAmount(StringTable.Get(1528), StringTable.Get(13873));
      }
      else
      {
        mdrPCB.LinkedSales = 0;
      }
      mdrPCB.FishingSales = mdrPCB.LinkedSales + mdrPCB.AdditionalSales;
      mdrPCB.GrossIncome = mdrPCB.FishingIncome1 + mdrPCB.FishingIncome2 + mdrPCB.FishingIncome3 + mdrPCB.FishingIncome4 + mdrPCB.FishingIncome5 + mdrPCB.FishingSales + mdrPCB.FishingIncome6 + mdrPCB.FishingIncome7;
    }

    /// <summary>
    /// Sum of the twenty general expense lines. Expense11 must already hold the vehicle total from
    /// mCalculateScheduleLimits.
    /// </summary>
    private double mGetExpensesSubtotal()
    {
      return mdrPCB.Expense01 + mdrPCB.Expense02 + mdrPCB.Expense03 + mdrPCB.Expense04 + mdrPCB.Expense05 + mdrPCB.Expense06 + mdrPCB.Expense07 + mdrPCB.Expense08 + mdrPCB.Expense09 + mdrPCB.Expense10 + mdrPCB.Expense11 + mdrPCB.Expense12 + mdrPCB.Expense13 + mdrPCB.Expense14 + mdrPCB.Expense15 + mdrPCB.Expense16 + mdrPCB.Expense17 + mdrPCB.Expense18 + mdrPCB.Expense19 + mdrPCB.Expense20;
    }

    /// <summary>
    /// Net income is gross profit less expenses, other expenses and capital cost allowance. A value
    /// that truncates to zero (strictly between -1 and 1) is reported as 1, so 0.6 and -0.4 both
    /// report 1.
    /// </summary>
    private void mCalculateBusinessNetIncome()
    {
      mdrPCB.ExpensesSubtotal = mGetExpensesSubtotal();
      mdrPCB.TotalExpenses = mdrPCB.ExpensesSubtotal + mdrPCB.OtherExpenses + mdrPCB.CapitalCostAllowance;
      mdrPCB.NetIncome = mdrPCB.GrossProfit - mdrPCB.TotalExpenses;
      if ((int)mdrPCB.NetIncome == 0)
      {
        mdrPCB.NetIncomeReported = 1;
      }
      else
      {
        mdrPCB.NetIncomeReported = mdrPCB.NetIncome;
      }
      mdrPCB.GrossSalesReported = mdrPCB.GrossIncome;
      mdrPCB.GrossProfitReported = mdrPCB.GrossProfit;
    }

    /// <summary>
    /// Unlike the business version, this subtracts expenses from GrossIncome, because the
    /// professional path computes no gross profit, and it reports zero gross sales.
    /// </summary>
    private void mCalculateProfessionalNetIncome()
    {
      mdrPCB.ExpensesSubtotal = mGetExpensesSubtotal();
      mdrPCB.TotalExpenses = mdrPCB.ExpensesSubtotal + mdrPCB.OtherExpenses + mdrPCB.CapitalCostAllowance;
      mdrPCB.NetIncome = mdrPCB.GrossIncome - mdrPCB.TotalExpenses;
      if ((int)mdrPCB.NetIncome == 0)
      {
        mdrPCB.NetIncomeReported = 1;
      }
      else
      {
        mdrPCB.NetIncomeReported = mdrPCB.NetIncome;
      }
      mdrPCB.GrossSalesReported = 0;
      mdrPCB.GrossProfitReported = mdrPCB.GrossIncome;
    }

    /// <summary>
    /// Fishing costs are reduced before they join the expenses, and the subtotal uses only some of
    /// the general expense lines alongside the fishing-specific ones. The truncates-to-zero rule
    /// reports 1, as the other net income methods do.
    /// </summary>
    private void mCalculateFishingNetIncome()
    {
      mdrPCB.FishingCostSubtotal = mdrPCB.FishingCostItem1 + mdrPCB.FishingCostItem2 + mdrPCB.FishingCostItem3;
      mdrPCB.FishingCostNet = mdrPCB.FishingCostSubtotal - mdrPCB.FishingCostReduction;
      mdrPCB.ExpensesSubtotal = mdrPCB.FishingExpense1 + mdrPCB.FishingExpense2 + mdrPCB.Expense05 + mdrPCB.FishingExpense3 + mdrPCB.Expense06 + mdrPCB.Expense07 + mdrPCB.Expense10 + mdrPCB.Expense03 + mdrPCB.Expense11 + mdrPCB.Expense12 + mdrPCB.FishingExpense4 + mdrPCB.Expense14 + mdrPCB.Expense17 + mdrPCB.FishingCostNet + mdrPCB.Expense20;
      mdrPCB.TotalExpenses = mdrPCB.ExpensesSubtotal + mdrPCB.OtherExpenses + mdrPCB.CapitalCostAllowance;
      mdrPCB.NetIncome = mdrPCB.GrossIncome - mdrPCB.TotalExpenses;
      if ((int)mdrPCB.NetIncome == 0)
      {
        mdrPCB.NetIncomeReported = 1;
        return;
      }
      mdrPCB.NetIncomeReported = mdrPCB.NetIncome;
    }

    /// <summary>
    /// Runs the whole calculation for the form in dependency order and returns a fixed status
    /// string. If a date is invalid it returns an empty string early, leaving later columns as they
    /// were.
    /// </summary>
    public override string Calculate()
    {
      string lsValue;

      // Each period date must be eight characters or empty. On failure the date is cleared and the
      // calculation stops.
      lsValue = mtrimZeroToSpace(mdrPCB, StringTable.Get(32726));
      if (!(lsValue.Length == 8 || lsValue.Length == 0))
      {
        Session.AddError(ErrorSource.BusinessStatement, ErrorCode.InvalidDate);
        mdrPCB.PeriodStart = "";
        return "";
      }
      lsValue = mtrimZeroToSpace(mdrPCB, StringTable.Get(32737));
      if (!(lsValue.Length == 8 || lsValue.Length == 0))
      {
        Session.AddError(ErrorSource.BusinessStatement, ErrorCode.InvalidDate);
        mdrPCB.PeriodEnd = "";
        return "";
      }
      // When the checkbox for the other activity kind is ticked, an error is logged and the option
      // flags are reset to the pair the constructor set for this range.
      if (mcbIsFormVFD6 || mcbIsFormVFD12)
      {
        if (IsChecked(mdrPCB, StringTable.Get(33014)))
        {
          Session.AddError(ErrorSource.BusinessStatement, ErrorCode.ConflictingBusinessChoice);
          mdrPCB.OptionFlagA = StringTable.Get(1043522);
          mdrPCB.OptionFlagB = StringTable.Get(1051727);
        }
      }
      else if (mcbIsFormVFD18)
      {
        if (IsChecked(mdrPCB, StringTable.Get(33003)))
        {
          Session.AddError(ErrorSource.BusinessStatement, ErrorCode.ConflictingProfessionalChoice);
          mdrPCB.OptionFlagB = StringTable.Get(1043522);
          mdrPCB.OptionFlagA = StringTable.Get(1051727);
        }
      }
      // A percentage over 100 is logged at this form's location and reset to 0. The owner-share
      // step later treats 0 as the full share.
      if (mdrPCB.PartnershipPercent > 100)
      {
        Session.AddErrorAt(ErrorSource.BusinessStatement, ErrorCode.InvalidPercentage, msErrLoc);
        mdrPCB.PartnershipPercent = 0;
      }
      // The person id is copied only when no owner name was stored. The owner name is rebuilt from
      // the identification data every time.
      if (mdrPCB.IsOwnerNameNull() || mdrPCB.OwnerName.Length == 0)
      {
        mdrPCB.PersonId = Identification.PersonId;
      }
      mdrPCB.OwnerName = mtrimZeroToSpace(Identification, StringTable.Get(46786)) + StringTable.Get(1043568) + mtrimZeroToSpace(Identification, StringTable.Get(46805));

      // Works out the business portion of each addition and disposition before the class loop
      // below reads them by class.
      mdrRCB.AddEquipBusiness1 = PositiveDifference(mdrRCB.AddEquipCost1, mdrRCB.AddEquipPersonal1);
      mdrRCB.AddEquipBusiness2 = PositiveDifference(mdrRCB.AddEquipCost2, mdrRCB.AddEquipPersonal2);
      mdrRCB.AddEquipBusiness3 = PositiveDifference(mdrRCB.AddEquipCost3, mdrRCB.AddEquipPersonal3);
      mdrRCB.AddEquipTotal = mdrRCB.AddEquipBusiness1 + mdrRCB.AddEquipBusiness2 + mdrRCB.AddEquipBusiness3;
      mdrRCB.AddBuildingBusiness1 = PositiveDifference(mdrRCB.AddBuildingCost1, mdrRCB.AddBuildingPersonal1);
      mdrRCB.AddBuildingBusiness2 = PositiveDifference(mdrRCB.AddBuildingCost2, mdrRCB.AddBuildingPersonal2);
      mdrRCB.AddBuildingBusiness3 = PositiveDifference(mdrRCB.AddBuildingCost3, mdrRCB.AddBuildingPersonal3);
      mdrRCB.AddBuildingTotal = mdrRCB.AddBuildingBusiness1 + mdrRCB.AddBuildingBusiness2 + mdrRCB.AddBuildingBusiness3;
      mdrRCB.DispEquipBusiness1 = PositiveDifference(mdrRCB.DispEquipProceeds1, mdrRCB.DispEquipPersonal1);
      mdrRCB.DispEquipBusiness2 = PositiveDifference(mdrRCB.DispEquipProceeds2, mdrRCB.DispEquipPersonal2);
      mdrRCB.DispEquipBusiness3 = PositiveDifference(mdrRCB.DispEquipProceeds3, mdrRCB.DispEquipPersonal3);
      mdrRCB.DispEquipTotal = mdrRCB.DispEquipBusiness1 + mdrRCB.DispEquipBusiness2 + mdrRCB.DispEquipBusiness3;
      mdrRCB.DispBuildingBusiness1 = PositiveDifference(mdrRCB.DispBuildingProceeds1, mdrRCB.DispBuildingPersonal1);
      mdrRCB.DispBuildingBusiness2 = PositiveDifference(mdrRCB.DispBuildingProceeds2, mdrRCB.DispBuildingPersonal2);
      mdrRCB.DispBuildingBusiness3 = PositiveDifference(mdrRCB.DispBuildingProceeds3, mdrRCB.DispBuildingPersonal3);
      mdrRCB.DispBuildingTotal = mdrRCB.DispBuildingBusiness1 + mdrRCB.DispBuildingBusiness2 + mdrRCB.DispBuildingBusiness3;

      // Marks each class number once it has been matched in this pass, so a later slot with the
      // same class is treated as a duplicate.
      bool[] larrClassUsed = new bool[marrBoxes.Length];
      for (int li = 1; li <= mnArray_count; li++)
      {
        double ldClass = m_convertStringToDouble(mdrRCB[StringTable.Get(6823) + li]);
        // The rate, additions and dispositions are cleared before matching, so a blank, unlisted
        // or duplicate class ends up with a rate of 0 and no additions or dispositions.
        mdrRCB[StringTable.Get(37900) + li] = 0d;
        mdrRCB[StringTable.Get(6833) + li] = 0d;
        mdrRCB[StringTable.Get(37895) + li] = 0d;
        if (IsNonZero(ldClass))
        {
          for (int lj = 0; lj < marrBoxes.Length; lj++)
          {
            // The first slot to use a class gets its additions, dispositions and rate. A later
            // slot with the same class gets the error and has its class cleared, and the inner
            // search stops.
            if (!larrClassUsed[lj] && ldClass == marrBoxes[lj])
            {
              larrClassUsed[lj] = true;
              mbCalculateSQColumnsForVFDSQAB(ldClass, li);
              mCalculateDispositionsByClass(ldClass, li);
              mdrRCB[StringTable.Get(37900) + li] = mGetMaximumBaseSalaryByFundTaxCreditRate(ldClass);
            }
            else if (larrClassUsed[lj] && ldClass == marrBoxes[lj])
            {
              Session.AddErrorAt(ErrorSource.BusinessStatement, ErrorCode.DuplicateClass, Convert.ToString(ldClass));
              mdrRCB[StringTable.Get(6823) + li] = 0d;
              break;
            }
          }
        }
      }

      // For each slot, the balance is opening + additions - dispositions. Half of the positive net
      // additions is taken off that balance to form the base, unless the class is excluded. For
      // example, opening 10000, additions 4000, dispositions 1000 and rate 20 give a balance of
      // 13000, net additions of 3000, a base of 11500, a maximum claim of 2300 and a closing
      // balance of 10700.
      for (int li = 1; li <= mnArray_count; li++)
      {
        double ldOpening = m_convertStringToDouble(mdrRCB[StringTable.Get(6828) + li]);
        double ldAdditions = m_convertStringToDouble(mdrRCB[StringTable.Get(6833) + li]);
        double ldDispositions = m_convertStringToDouble(mdrRCB[StringTable.Get(37895) + li]);
        mdrRCB[StringTable.Get(30700) + li] = ldOpening + ldAdditions - ldDispositions;
        double ldNetAdditions = PositiveDifference(ldAdditions, ldDispositions);
        if (mcbIsFieldsSR(li, ldNetAdditions))
        {
          mdrRCB[StringTable.Get(30705) + li] = ldNetAdditions / 2d;
        }
        else
        {
          mdrRCB[StringTable.Get(30705) + li] = 0d;
        }
        mdrRCB[StringTable.Get(30906) + li] = PositiveDifference(m_convertStringToDouble(mdrRCB[StringTable.Get(30700) + li]), m_convertStringToDouble(mdrRCB[StringTable.Get(30705) + li]));
        double ldMaximum = m_convertStringToDouble(mdrRCB[StringTable.Get(30906) + li]) * m_convertStringToDouble(mdrRCB[StringTable.Get(37900) + li]) / 100d;
        // When the override checkbox is not ticked, the claim is forced to the maximum.
        // AllowOverride is enabled only for that write and then restored.
        if (!IsChecked(mdrRCB, StringTable.Get(34602)))
        {
          bool lbAllowOverride = Session.AllowOverride;
          Session.AllowOverride = true;
          if (!AreEqual(mdrRCB[StringTable.Get(37905) + li], ldMaximum))
          {
            mdrRCB[StringTable.Get(37905) + li] = ldMaximum;
          }
          Session.AllowOverride = lbAllowOverride;
        }
        // An entered claim is kept only up to the computed maximum, so any claim above it is
        // lowered.
        if (ldMaximum < m_convertStringToDouble(mdrRCB[StringTable.Get(37905) + li]))
        {
          mdrRCB[StringTable.Get(37905) + li] = ldMaximum;
        }
        // Closing balance is the slot's balance less the claim that survived the steps above.
        mdrRCB[StringTable.Get(37910) + li] = m_convertStringToDouble(mdrRCB[StringTable.Get(30700) + li]) - m_convertStringToDouble(mdrRCB[StringTable.Get(37905) + li]);
      }

      double ldTotalCca = 0;
      for (int li = 1; li <= mnArray_count; li++)
      {
        ldTotalCca += m_convertStringToDouble(mdrRCB[StringTable.Get(37905) + li]);
      }
      // Unless the total override is ticked, the total is replaced by the sum of the slot claims.
      // Otherwise the sum is written only when it is below TotalCcaLimit.
      if (!IsChecked(mdrRCB, StringTable.Get(34587)) && !AreEqual(mdrRCB.TotalCca, ldTotalCca))
      {
        bool lbAllowOverride = Session.AllowOverride;
        Session.AllowOverride = true;
        mdrRCB.TotalCca = ldTotalCca;
        Session.AllowOverride = lbAllowOverride;
      }
      else if (IsLess(ldTotalCca, mdrRCB.TotalCcaLimit))
      {
        mdrRCB.TotalCca = ldTotalCca;
      }

      // For the fishing range only, each extra amount is reduced by its percentage rate. For
      // example, Amount1 of 1000 at Rate1 15 gives 150, and the combined reduction is added to the
      // capital cost allowance.
      double ldExtendedAmount = 0;
      if (mdrExtendedCalcCompte1 != null && mcbIsFormVFD24)
      {
        double ldRate1 = mdrExtendedCalcCompte1.Rate1 / 100d;
        double ldRate2 = mdrExtendedCalcCompte1.Rate2 / 100d;
        mdrExtendedCalcCompte1.Reduction1 = mdrExtendedCalcCompte1.Amount1 * ldRate1;
        mdrExtendedCalcCompte1.Reduction2 = mdrExtendedCalcCompte1.Amount2 * ldRate2;
        mdrExtendedCalcCompte1.ReductionTotal = mdrExtendedCalcCompte1.Reduction1 + mdrExtendedCalcCompte1.Reduction2;
        mdrExtendedCalcCompte1.Balance1 = PositiveDifference(mdrExtendedCalcCompte1.Amount1, mdrExtendedCalcCompte1.Reduction1);
        mdrExtendedCalcCompte1.Balance2 = PositiveDifference(mdrExtendedCalcCompte1.Amount2, mdrExtendedCalcCompte1.Reduction2);
        ldExtendedAmount = mdrExtendedCalcCompte1.ReductionTotal;
      }
      // The allowance must be stored before the net income step, because that step subtracts it.
      mdrPCB.CapitalCostAllowance = mdrRCB.TotalCca + ldExtendedAmount;

      // Income is computed first, then schedule limits (which write Expense11), then net income,
      // and each step depends on the one before it.
      if (mcbIsFormVFD6 || mcbIsFormVFD12)
      {
        mCalculateBusinessIncome();
      }
      else if (mcbIsFormVFD18)
      {
        mCalculateProfessionalIncome();
      }
      else if (mcbIsFormVFD24)
      {
        mCalculateFishingIncome();
      }
      mCalculateScheduleLimits();
      if (mcbIsFormVFD6 || mcbIsFormVFD12)
      {
        mCalculateBusinessNetIncome();
      }
      else if (mcbIsFormVFD18)
      {
        mCalculateProfessionalNetIncome();
      }
      else if (mcbIsFormVFD24)
      {
        mCalculateFishingNetIncome();
      }

      // A partnership percentage of 0 means the owner takes the whole net income. For example,
      // 40000 at 50 gives 20000.
      mdrQCB.NetIncomeBeforeAdjustments = mdrPCB.NetIncome;
      if (mdrPCB.PartnershipPercent == 0)
      {
        mdrQCB.OwnerShare = mdrQCB.NetIncomeBeforeAdjustments;
      }
      else
      {
        mdrQCB.OwnerShare = mdrQCB.NetIncomeBeforeAdjustments * mdrPCB.PartnershipPercent / 100d;
      }
      mdrQCB.AdjustedShare = mdrQCB.OwnerShare + mdrQCB.OtherAdjustment;
      mdrQCB.DeductionsTotal = mdrQCB.Deduction1 + mdrQCB.Deduction2 + mdrQCB.Deduction3 + mdrQCB.Deduction4 + mdrQCB.Deduction5;
      mdrQCB.DeductionsApplied = mdrQCB.DeductionsTotal;
      // Deductions are subtracted before the home-office step. That step caps its amount at this
      // income and sets HomeDeduction for the next line.
      mdrQCB.IncomeBeforeHomeOffice = mdrQCB.AdjustedShare - mdrQCB.DeductionsApplied;
      mCalculateHomeOffice();
      mdrQCB.NetIncome = mdrQCB.IncomeBeforeHomeOffice - mdrQCB.HomeDeduction;

      // If net income has an amount but gross income rounds to zero, gross is reported as 1.
      // mCalculateAdditionalIncome then uses the final net income.
      if (HasAmount(mdrQCB.NetIncome) && IsRoundedZero(mdrPCB.GrossIncome))
      {
        mdrPCB.GrossIncomeReported = 1;
      }
      else
      {
        mdrPCB.GrossIncomeReported = mdrPCB.GrossIncome;
      }
      mCalculateAdditionalIncome(mdrQCB.NetIncome);
      if (IsRoundedZero(mdrQCB.NetIncome) && HasAmount(mdrPCB.GrossIncome))
      {
        mdrQCB.NetIncomeReported = 1;
      }
      else
      {
        mdrQCB.NetIncomeReported = mdrQCB.NetIncome;
      }
      // When either value is non-zero, any reported line that rounds to zero is raised to 1, so a
      // form with content reports at least 1 on both lines.
      if (!IsZero(mdrPCB.GrossIncome) || !IsZero(mdrQCB.NetIncome))
      {
        if (IsRoundedZero(mdrPCB.GrossIncome))
        {
          mdrPCB.GrossIncomeReported = 1;
        }
        if (IsRoundedZero(mdrQCB.NetIncome))
        {
          mdrQCB.NetIncomeReported = 1;
        }
      }

      // The range-specific completion step runs after all shared totals are in place.
      if (mcbIsFormVFD6)
      {
        mCompleteVFD6();
      }
      else if (mcbIsFormVFD12)
      {
        mCompleteVFD12();
      }
      else if (mcbIsFormVFD18)
      {
        mCompleteVFD18();
      }
      else if (mcbIsFormVFD24)
      {
        mCompleteVFD24();
      }
      // Partner shares come from the statement's net income, not from the owner's adjusted share.
      mdrQCB.Partner1Share = mdrPCB.NetIncome * mdrQCB.Partner1Percent / 100d;
      mdrQCB.Partner2Share = mdrPCB.NetIncome * mdrQCB.Partner2Percent / 100d;
      mdrQCB.Partner3Share = mdrPCB.NetIncome * mdrQCB.Partner3Percent / 100d;
      return StringTable.Get(1860);
    }

    /// <summary>
    /// PriorAdditionalIncome is updated only when all three reserve amounts are non-null.
    /// </summary>
    private void mCalculateAdditionalIncome(double pdNetIncome)
    {
      string lsPeriodStart = mtrimZeroToSpace(mdrPCB, StringTable.Get(32726));
      string lsPeriodEnd = mtrimZeroToSpace(mdrPCB, StringTable.Get(32737));
      mdrSCB.AdditionalIncome = 0;
      mdrSCB.NetIncome = pdNetIncome;
      if (!mdrPCB.IsReserveAmount1Null() && !mdrPCB.IsReserveAmount2Null() && !mdrPCB.IsReserveAmount3Null())
      {
        mdrSCB.PriorAdditionalIncome = mdrPCB.ReserveAmount1 + mdrPCB.ReserveAmount2 + mdrPCB.ReserveAmount3;
      }
      bool lbCalculated = false;
      // Additional income needs both dates in eight-character form and the election checkbox
      // ticked. The dates are read as four-digit year, two-digit month and two-digit day.
      if (lsPeriodStart.Length == 8 && lsPeriodEnd.Length == 8 && IsChecked(mdrSCB, StringTable.Get(25395)))
      {
        try
        {
          DateTime ldtStart = new DateTime(Convert.ToInt32(lsPeriodStart.Substring(0, 4)), Convert.ToInt32(lsPeriodStart.Substring(4, 2)), Convert.ToInt32(lsPeriodStart.Substring(6, 2)));
          DateTime ldtEnd = new DateTime(Convert.ToInt32(lsPeriodEnd.Substring(0, 4)), Convert.ToInt32(lsPeriodEnd.Substring(4, 2)), Convert.ToInt32(lsPeriodEnd.Substring(6, 2)));
          DateTime ldtYearEnd = new DateTime(TaxYearConst.Year, 12, 31);
          // For a period ending before the tax year's last day, the ratio is the days remaining in
          // the year divided by the inclusive days in the period. A 273-day period ending 92 days
          // before year end gives 92/273, about 0.337, of the net income, floored at zero.
          if (ldtEnd < ldtYearEnd)
          {
            int lnPeriodDays = (int)(ldtEnd - ldtStart).TotalDays + 1;
            int lnRemainingDays = (int)(ldtYearEnd - ldtEnd).TotalDays;
            double ldRatio = (double)lnRemainingDays / (double)lnPeriodDays;
            mdrSCB.AdditionalIncome = Prorate(pdNetIncome, ldRatio);
            if (mdrSCB.AdditionalIncome < 0)
            {
              mdrSCB.AdditionalIncome = 0;
            }
          }
          else
          {
            mdrSCB.AdditionalIncomeReserve = 0;
          }
        }
        catch (Exception)
        {
        }
        mdrSCB.NetIncome = pdNetIncome;
        mdrSCB.IncomeWithAdditional = mdrSCB.AdditionalIncome + mdrSCB.NetIncome;
        mdrSCB.AdjustedIncome = mdrSCB.IncomeWithAdditional - mdrSCB.AdditionalIncomeReserve;
        lbCalculated = true;
      }
      else
      {
        mdrSCB.AdditionalIncomeReserve = 0;
        mdrSCB.NetIncome = 0;
        mdrSCB.IncomeWithAdditional = 0;
        mdrSCB.AdjustedIncome = 0;
      }
      // The transitional part is independent of the additional-income part. Each part can set
      // lbCalculated on its own.
      if (lsPeriodStart.Length == 8 && lsPeriodEnd.Length == 8 && IsChecked(mdrSCB, StringTable.Get(25406)))
      {
        mdrSCB.TransitionalSubtotal = mdrSCB.TransitionalAmount1 + mdrSCB.TransitionalAmount2;
        mdrSCB.TransitionalNet = mdrSCB.TransitionalSubtotal - mdrSCB.TransitionalReserve;
        lbCalculated = true;
      }
      else
      {
        mdrSCB.TransitionalSubtotal = 0;
        mdrSCB.TransitionalNet = 0;
      }
      mdrSCB.FinalNetIncome = mdrSCB.TransitionalNet + mdrSCB.AdjustedIncome;
      // If neither part ran, the final net income is just the income passed in.
      if (!lbCalculated)
      {
        mdrSCB.FinalNetIncome = pdNetIncome;
      }
    }

    /// <summary>
    /// Returns 2, 3 or 4 for the business, professional or fishing range when gross income or net
    /// income is non-zero, and 0 otherwise. Zero means the form is empty for HasContent, validation
    /// and Export.
    /// </summary>
    private int mnActivityType
    {
      get
      {
        if (mcbIsFormVFD6 || mcbIsFormVFD12)
        {
          if (!IsZero(mdrPCB.GrossIncome) || !IsZero(mdrQCB.NetIncome))
          {
            return 2;
          }
        }
        else if (mcbIsFormVFD18)
        {
          if (!IsZero(mdrPCB.GrossIncome) || !IsZero(mdrQCB.NetIncome))
          {
            return 3;
          }
        }
        else if (mcbIsFormVFD24)
        {
          if (!IsZero(mdrPCB.GrossIncome) || !IsZero(mdrQCB.NetIncome))
          {
            return 4;
          }
        }
        return 0;
      }
    }

    public override bool HasContent
    {
      get { return mnActivityType != 0; }
    }

    /// <summary>
    /// Returns no errors for an empty form. Otherwise it checks the period, the industry code, the
    /// name and address, the filer and shelter numbers, and the partner percentages, adding one
    /// message for each failure.
    /// </summary>
    protected override StringCollection ValidationErrors
    {
      get
      {
        StringCollection loErrors = new StringCollection();
        if (mnActivityType == 0)
        {
          return loErrors;
        }
        AddPeriodErrors(loErrors, mtrimZeroToSpace(mdrPCB, StringTable.Get(32726)), mtrimZeroToSpace(mdrPCB, StringTable.Get(32737)), IsChecked(mdrPCB, StringTable.Get(22241)), msErrLoc);
        // An industry code that is blank or rejected by the range's category check reports an
        // error. The message lists codes chosen by language and by whether the form is in the
        // fishing range.
        if (mtrimZeroToSpace(mdrPCB, StringTable.Get(22225)).Length == 0 || !mbIsExtendedCalcCompte1InputCategory(mdrPCB.IndustryCode))
        {
          string lsCodeList;
          if (Messages.IsFrench)
          {
            lsCodeList = mcbIsFormVFD24 ? StringTable.Get(1050595) : StringTable.Get(1050933);
          }
          else
          {
            lsCodeList = mcbIsFormVFD24 ? StringTable.Get(1050518) : StringTable.Get(1050820);
          }
          loErrors.Add(Messages.GetWithValue(ErrorCode.InvalidIndustryCode, msErrLoc, lsCodeList));
        }
        // Name and address checks are skipped for forms whose location text starts with a
        // particular prefix.
        if (!msErrLoc.StartsWith(StringTable.Get(1125878)))
        {
          if (mtrimZeroToSpace(mdrPCB, StringTable.Get(11405)).Length == 0)
          {
            loErrors.Add(Messages.Get(ErrorCode.MissingBusinessName, msErrLoc));
          }
          string lsPostalCode = mtrimZeroToSpace(mdrPCB, StringTable.Get(32801));
          // Only the first failing address check is reported: a missing street or a postal code
          // that is not six characters, then the format, then the province match.
          if (mtrimZeroToSpace(mdrPCB, StringTable.Get(32764)).Length == 0 || lsPostalCode.Length != 6)
          {
            loErrors.Add(Messages.Get(ErrorCode.MissingBusinessAddress, msErrLoc));
          }
          else if (!IsPostalCodeFormatValid(lsPostalCode))
          {
            loErrors.Add(Messages.Get(ErrorCode.InvalidPostalCode, msErrLoc));
          }
          else if (!IsPostalCodeProvinceValid(lsPostalCode))
          {
            loErrors.Add(Messages.Get(ErrorCode.PostalCodeProvinceMismatch, msErrLoc));
          }
        }
        string lsValue = mtrimZeroToSpace(mdrPCB, StringTable.Get(32806)).Trim();
        if (lsValue.Length != 0)
        {
          int lnNumber = 0;
          // A filer number, when present, must be exactly nine characters and parse as an int.
          if (lsValue.Length != 9 || !int.TryParse(lsValue, out lnNumber))
          {
            loErrors.Add(Messages.Get(ErrorCode.InvalidFilerNumber, msErrLoc));
          }
        }
        lsValue = mtrimZeroToSpace(mdrPCB, StringTable.Get(32843)).Trim();
        if (lsValue.Length != 0)
        {
          if (lsValue.Length != 8 || !TaxUtilities.IsValidTaxShelterNumber(lsValue))
          {
            loErrors.Add(Messages.Get(ErrorCode.InvalidTaxShelterNumber, msErrLoc));
          }
        }
        // Each partner's percentage is truncated before the test, so 99.9 passes and 100 is
        // rejected.
        for (int li = 1; li <= 3; li++)
        {
          string lsColumn = Convert.ToString(li);
          int lnPercent = (int)ToDouble(mdrQCB[StringTable.Get(1045326) + lsColumn + StringTable.Get(1125889)]);
          if (lnPercent >= 100)
          {
            loErrors.Add(Messages.Get(ErrorCode.InvalidPartnerPercent, msErrLoc));
          }
        }
        return loErrors;
      }
    }

    /// <summary>
    /// Maps the key in column 2 of the code table to the row holding that column. Any key other
    /// than the first three selects the SCB row.
    /// </summary>
    private DataRow mGetTargetRow(string psTable)
    {
      if (psTable == StringTable.Get(1043441))
      {
        return mdrPCB;
      }
      if (psTable == StringTable.Get(1043450))
      {
        return mdrQCB;
      }
      if (psTable == StringTable.Get(1043444))
      {
        return mdrRCB;
      }
      return mdrSCB;
    }

    /// <summary>
    /// Joins the three account-number parts with no separator. The result is empty when all three
    /// are blank.
    /// </summary>
    private string mGetAccountNumber()
    {
      return mtrimZeroToSpace(mdrPCB, StringTable.Get(32852)) + mtrimZeroToSpace(mdrPCB, StringTable.Get(32859)) + mtrimZeroToSpace(mdrPCB, StringTable.Get(32866));
    }

    /// <summary>
    /// The percentage is multiplied by 100, rounded and left-padded to four characters, so 50 gives
    /// 5000 and 2.5 gives 250 padded. Zero or a result longer than four characters returns null,
    /// and the caller then omits the value. For example, 100 gives 10000, which is null.
    /// </summary>
    private string mGetPercentText()
    {
      if (!IsNonZero(mdrPCB.PartnershipPercent))
      {
        return null;
      }
      string lsValue = Convert.ToString((int)Math.Round(mdrPCB.PartnershipPercent * 100d));
      for (; lsValue.Length < 4; lsValue = StringTable.Get(1043447) + lsValue)
      { }
      if (lsValue.Length != 4)
      {
        return null;
      }
      return lsValue;
    }

    /// <summary>
    /// A partner column counts as filled only when it is non-null and its text is non-empty.
    /// </summary>
    private bool mbIsFilled(string psColumn)
    {
      return !mdrQCB.IsNull(psColumn) && mdrQCB[psColumn].ToString().Length != 0;
    }

    /// <summary>
    /// A partner slot counts when either its name or its address is filled.
    /// </summary>
    private bool mbHasPartner(string psIndex)
    {
      return mbIsFilled(StringTable.Get(1045326) + psIndex + StringTable.Get(31371)) || mbIsFilled(StringTable.Get(1045326) + psIndex + StringTable.Get(3132));
    }

    /// <summary>
    /// The identification object is created only when a name or an address exists. Both values are
    /// cut to 30 characters.
    /// </summary>
    private PartnerCoOwnerDataType mCreatePartner(string psIndex)
    {
      string lsNameColumn = StringTable.Get(1045326) + psIndex + StringTable.Get(31371);
      string lsAddressColumn = StringTable.Get(1045326) + psIndex + StringTable.Get(3132);
      PartnerCoOwnerDataType loPartner = new PartnerCoOwnerDataType();
      if (mbIsFilled(lsNameColumn))
      {
        loPartner.Identification = new PartnerIdentificationType();
        loPartner.Identification.Name = new NameStringType();
        loPartner.Identification.Name.Value = Truncate(mdrQCB[lsNameColumn].ToString(), 30);
      }
      if (mbIsFilled(lsAddressColumn))
      {
        if (loPartner.Identification == null)
        {
          loPartner.Identification = new PartnerIdentificationType();
        }
        loPartner.Identification.Address = new AddressStringType();
        loPartner.Identification.Address.Value = Truncate(mdrQCB[lsAddressColumn].ToString(), 30);
      }
      // The percentage is scaled by 10,000 and rounded. A zero result leaves Percentage unset.
      int lnPercent = (int)Math.Round(ToDouble(mdrQCB[StringTable.Get(1045326) + psIndex + StringTable.Get(1125889)]) * 10000d);
      if (lnPercent != 0)
      {
        loPartner.Percentage = (decimal)lnPercent;
      }
      loPartner.PartnerType = StringTable.Get(1043808);
      return loPartner;
    }

    /// <summary>
    /// Counts partners first, then fills an array of exactly that size with partners in slot order.
    /// When there are none it returns null, so the XML omits the element.
    /// </summary>
    private PartnerCoOwnerDataType[] mCreatePartners()
    {
      int lnCount = 0;
      for (int li = 1; li <= 3; li++)
      {
        if (mbHasPartner(Convert.ToString(li)))
        {
          lnCount++;
        }
      }
      if (lnCount == 0)
      {
        return null;
      }
      PartnerCoOwnerDataType[] larrPartners = new PartnerCoOwnerDataType[lnCount];
      int lnIndex = 0;
      for (int li = 1; li <= 3; li++)
      {
        string lsIndex = Convert.ToString(li);
        if (mbHasPartner(lsIndex))
        {
          larrPartners[lnIndex++] = mCreatePartner(lsIndex);
        }
      }
      return larrPartners;
    }

    /// <summary>
    /// The flag argument does not change the output; this overload forwards to the other one.
    /// </summary>
    public override int Export(StreamWriter poWriter, bool pbOption, int pnLineCount, int pnSequence)
    {
      return Export(poWriter, pnLineCount, pnSequence);
    }

    /// <summary>
    /// Writes the text record line by line, ending each line with a carriage return alone. It
    /// returns the line count passed in plus one for each line written. An empty form writes
    /// nothing and returns the count unchanged.
    /// </summary>
    public override int Export(StreamWriter poWriter, int pnLineCount, int pnSequence)
    {
      string lsValue;
      char lcEnd = Convert.ToChar(13);
      int lnActivityType = mnActivityType;
      if (lnActivityType == 0)
      {
        return pnLineCount;
      }
      // Recalculates with messages suppressed, so the output reflects current inputs, then
      // restores the previous SilentMode.
      bool lbSilent = Session.SilentMode;
      Session.SilentMode = true;
      Calculate();
      Session.SilentMode = lbSilent;

      poWriter.Write(StringTable.Get(1051134) + Convert.ToString(pnSequence) + lcEnd);
      pnLineCount++;
      poWriter.Write(StringTable.Get(1051163) + lcEnd);
      pnLineCount++;
      string lsAccount = mGetAccountNumber();
      if (lsAccount.Length != 0)
      {
        poWriter.Write(StringTable.Get(1051176) + lsAccount + lcEnd);
        pnLineCount++;
      }
      poWriter.Write(StringTable.Get(1051191) + mdrPCB.IndustryCode + lcEnd);
      pnLineCount++;
      lsValue = mtrimZeroToSpace(mdrPCB, StringTable.Get(32806));
      if (lsValue.Length == 9)
      {
        poWriter.Write(StringTable.Get(1051206) + lsValue + lcEnd);
        pnLineCount++;
      }
      lsValue = mtrimZeroToSpace(mdrPCB, StringTable.Get(32843));
      if (lsValue.Length == 8)
      {
        poWriter.Write(StringTable.Get(1051221) + lsValue + lcEnd);
        pnLineCount++;
      }
      poWriter.Write(StringTable.Get(1051236) + mdrPCB.PeriodStart + lcEnd);
      pnLineCount++;
      poWriter.Write(StringTable.Get(1051253) + mdrPCB.PeriodEnd + lcEnd);
      pnLineCount++;
      // A blank name is replaced with a fixed string, and a long name is cut to 30 characters.
      lsValue = CleanName(mtrimZeroToSpace(mdrPCB, StringTable.Get(11405)));
      if (lsValue.Length == 0)
      {
        lsValue = StringTable.Get(1043568);
      }
      else if (lsValue.Length > 30)
      {
        lsValue = lsValue.Substring(0, 30);
      }
      poWriter.Write(StringTable.Get(1051270) + lsValue + lcEnd);
      pnLineCount++;
      lsValue = CleanAddress(mtrimZeroToSpace(mdrPCB, StringTable.Get(32764)));
      string lsPostalCode = mtrimZeroToSpace(mdrPCB, StringTable.Get(32801));
      // The address line is written only when both the address and the postal code are non-empty.
      // Only the address is truncated.
      if (lsValue.Length != 0 && lsPostalCode.Length != 0)
      {
        if (lsValue.Length > 30)
        {
          lsValue = lsValue.Substring(0, 30);
        }
        poWriter.Write(StringTable.Get(1046109) + lsValue + StringTable.Get(1043825) + lsPostalCode + lcEnd);
        pnLineCount++;
      }
      poWriter.Write(StringTable.Get(1051302) + Convert.ToString(lnActivityType) + lcEnd);
      pnLineCount++;
      if (IsChecked(mdrPCB, StringTable.Get(22241)))
      {
        poWriter.Write(StringTable.Get(1051321) + lcEnd);
        pnLineCount++;
      }
      string lsPercent = mGetPercentText();
      if (lsPercent != null)
      {
        poWriter.Write(StringTable.Get(1051342) + lsPercent + lcEnd);
        pnLineCount++;
      }
      string lsPartnerType = StringTable.Get(1043808);
      int lnPartnerNumber = 1;
      // Partner blocks are numbered consecutively over the partners written, so a skipped empty
      // slot leaves no gap in the numbering.
      for (int li = 1; li <= 3; li++)
      {
        string lsIndex = Convert.ToString(li);
        string lsNameColumn = StringTable.Get(1045326) + lsIndex + StringTable.Get(31371);
        string lsAddressColumn = StringTable.Get(1045326) + lsIndex + StringTable.Get(3132);
        string lsName = StringTable.Get(1043568);
        string lsAddress = StringTable.Get(1043568);
        if (mbIsFilled(lsNameColumn))
        {
          lsName = mdrQCB[lsNameColumn].ToString();
        }
        if (mbIsFilled(lsAddressColumn))
        {
          lsAddress = mdrQCB[lsAddressColumn].ToString();
        }
        if (lsName.Equals(StringTable.Get(1043568)) && lsAddress.Equals(StringTable.Get(1043568)))
        {
          continue;
        }
        poWriter.Write(StringTable.Get(1064186) + Convert.ToString(lnPartnerNumber) + lcEnd);
        pnLineCount++;
        poWriter.Write(StringTable.Get(1064197) + lsPartnerType + lcEnd);
        pnLineCount++;
        poWriter.Write(StringTable.Get(1046045) + Truncate(lsName, 30) + lcEnd);
        pnLineCount++;
        poWriter.Write(StringTable.Get(1046060) + Truncate(lsAddress, 30) + lcEnd);
        pnLineCount++;
        // The percentage is scaled by 10000, padded to at least six characters and cut to the
        // first six. For example, 25 gives 250000.
        int lnPercent = (int)Math.Round(ToDouble(mdrQCB[StringTable.Get(1045326) + lsIndex + StringTable.Get(1125889)]) * 10000d);
        if (lnPercent != 0)
        {
          string lsPartnerPercent = Convert.ToString(lnPercent);
          for (; lsPartnerPercent.Length < 6; lsPartnerPercent = StringTable.Get(1043447) + lsPartnerPercent)
          { }
          lsPartnerPercent = lsPartnerPercent.Substring(0, 6);
          poWriter.Write(StringTable.Get(1064252) + lsPartnerPercent + lcEnd);
          pnLineCount++;
        }
        lnPartnerNumber++;
      }
      poWriter.Write(StringTable.Get(1051367) + lcEnd);
      pnLineCount++;
      // Each code-table entry whose value truncates to a non-zero integer is written. Rounding to
      // two places happens before truncation, so 99.996 becomes 100 and 1234.56 becomes 1234.
      for (int li = 0; li < marrSaveToTarget.GetLength(0); li++)
      {
        DataRow loSource = mGetTargetRow(marrSaveToTarget[li, 2]);
        double ldValue = ToDouble(loSource[marrSaveToTarget[li, 1]]);
        if ((int)ldValue != 0)
        {
          ldValue = Math.Round(ldValue, 2);
          lsValue = Convert.ToString((int)ldValue);
          poWriter.Write(StringTable.Get(1048239) + marrSaveToTarget[li, 0] + StringTable.Get(1043825) + lsValue + lcEnd);
          pnLineCount++;
        }
      }
      return pnLineCount;
    }

    /// <summary>
    /// Builds the business activity element. The account number is set only when it is 1 to 15
    /// characters. The address needs a six-character postal code. Each *Specified flag tells
    /// XmlSerializer to emit its optional value.
    /// </summary>
    private BusinessActivityDataType mCreateBusinessActivity()
    {
      BusinessActivityDataType loActivity = new BusinessActivityDataType();
      string lsAccount = mGetAccountNumber();
      if (lsAccount.Length != 0 && lsAccount.Length <= 15)
      {
        loActivity.BusinessNumber = lsAccount;
      }
      loActivity.IndustryCode = mdrPCB.IndustryCode;
      string lsValue = mtrimZeroToSpace(mdrPCB, StringTable.Get(32806));
      if (lsValue.Length == 9)
      {
        loActivity.PartnershipFilerNumber = lsValue;
      }
      lsValue = mtrimZeroToSpace(mdrPCB, StringTable.Get(32843));
      if (lsValue.Length == 8)
      {
        loActivity.TaxShelterNumber = lsValue;
      }
      loActivity.FiscalPeriodStartDate = ToCraDate(mdrPCB.PeriodStart);
      loActivity.FiscalPeriodEndDate = ToCraDate(mdrPCB.PeriodEnd);
      lsValue = CleanName(mtrimZeroToSpace(mdrPCB, StringTable.Get(11405)));
      if (lsValue.Length > 30)
      {
        lsValue = lsValue.Substring(0, 30);
      }
      if (lsValue.Length != 0)
      {
        loActivity.BusinessName = new ActivityNameType();
        loActivity.BusinessName.Value = lsValue;
      }
      lsValue = CleanAddress(mtrimZeroToSpace(mdrPCB, StringTable.Get(32764)));
      string lsPostalCode = mtrimZeroToSpace(mdrPCB, StringTable.Get(32801));
      if (lsValue.Length != 0 && lsPostalCode.Length == 6)
      {
        if (lsValue.Length > 30)
        {
          lsValue = lsValue.Substring(0, 30);
        }
        loActivity.BusinessAddress = new AddressType();
        loActivity.BusinessAddress.PostalCode = lsPostalCode;
        loActivity.BusinessAddress.Street = new AddressLineType();
        loActivity.BusinessAddress.Street.Line1 = lsValue;
      }
      if (IsChecked(mdrPCB, StringTable.Get(22241)))
      {
        loActivity.FinalYearIndicator = FinalBusinessYearIndicator.Item1;
        loActivity.FinalYearIndicatorSpecified = true;
      }
      string lsPercent = mGetPercentText();
      if (lsPercent != null)
      {
        loActivity.PartnershipPercentage = lsPercent;
        loActivity.PartnershipPercentageSpecified = true;
      }
      PartnerCoOwnerDataType[] larrPartners = mCreatePartners();
      if (larrPartners != null)
      {
        loActivity.PartnerInformation = larrPartners;
      }
      return loActivity;
    }

    /// <summary>
    /// Builds the professional activity element with the same field rules as the business one, into
    /// its own type.
    /// </summary>
    private ProfessionalActivityDataType mCreateProfessionalActivity()
    {
      ProfessionalActivityDataType loActivity = new ProfessionalActivityDataType();
      string lsAccount = mGetAccountNumber();
      if (lsAccount.Length != 0 && lsAccount.Length <= 15)
      {
        loActivity.BusinessNumber = lsAccount;
      }
      loActivity.IndustryCode = mdrPCB.IndustryCode;
      string lsValue = mtrimZeroToSpace(mdrPCB, StringTable.Get(32806));
      if (lsValue.Length == 9)
      {
        loActivity.PartnershipFilerNumber = lsValue;
      }
      lsValue = mtrimZeroToSpace(mdrPCB, StringTable.Get(32843));
      if (lsValue.Length == 8)
      {
        loActivity.TaxShelterNumber = lsValue;
      }
      loActivity.FiscalPeriodStartDate = ToCraDate(mdrPCB.PeriodStart);
      loActivity.FiscalPeriodEndDate = ToCraDate(mdrPCB.PeriodEnd);
      lsValue = CleanName(mtrimZeroToSpace(mdrPCB, StringTable.Get(11405)));
      if (lsValue.Length > 30)
      {
        lsValue = lsValue.Substring(0, 30);
      }
      if (lsValue.Length != 0)
      {
        loActivity.BusinessName = new ActivityNameType();
        loActivity.BusinessName.Value = lsValue;
      }
      lsValue = CleanAddress(mtrimZeroToSpace(mdrPCB, StringTable.Get(32764)));
      string lsPostalCode = mtrimZeroToSpace(mdrPCB, StringTable.Get(32801));
      if (lsValue.Length != 0 && lsPostalCode.Length == 6)
      {
        if (lsValue.Length > 30)
        {
          lsValue = lsValue.Substring(0, 30);
        }
        loActivity.BusinessAddress = new AddressType();
        loActivity.BusinessAddress.PostalCode = lsPostalCode;
        loActivity.BusinessAddress.Street = new AddressLineType();
        loActivity.BusinessAddress.Street.Line1 = lsValue;
      }
      if (IsChecked(mdrPCB, StringTable.Get(22241)))
      {
        loActivity.FinalYearIndicator = FinalBusinessYearIndicator.Item1;
        loActivity.FinalYearIndicatorSpecified = true;
      }
      string lsPercent = mGetPercentText();
      if (lsPercent != null)
      {
        loActivity.PartnershipPercentage = lsPercent;
        loActivity.PartnershipPercentageSpecified = true;
      }
      PartnerCoOwnerDataType[] larrPartners = mCreatePartners();
      if (larrPartners != null)
      {
        loActivity.PartnerInformation = larrPartners;
      }
      return loActivity;
    }

    /// <summary>
    /// The fishing element requires an account number of exactly 15 characters and carries no
    /// business address.
    /// </summary>
    private FishingActivityDataType mCreateFishingActivity()
    {
      FishingActivityDataType loActivity = new FishingActivityDataType();
      string lsAccount = mGetAccountNumber();
      if (lsAccount.Length == 15)
      {
        loActivity.BusinessNumber = lsAccount;
      }
      loActivity.IndustryCode = mdrPCB.IndustryCode;
      string lsValue = mtrimZeroToSpace(mdrPCB, StringTable.Get(32806));
      if (lsValue.Length == 9)
      {
        loActivity.PartnershipFilerNumber = lsValue;
      }
      lsValue = mtrimZeroToSpace(mdrPCB, StringTable.Get(32843));
      if (lsValue.Length == 8)
      {
        loActivity.TaxShelterNumber = lsValue;
      }
      loActivity.FiscalPeriodStartDate = ToCraDate(mdrPCB.PeriodStart);
      loActivity.FiscalPeriodEndDate = ToCraDate(mdrPCB.PeriodEnd);
      lsValue = CleanName(mtrimZeroToSpace(mdrPCB, StringTable.Get(11405)));
      if (lsValue.Length > 30)
      {
        lsValue = lsValue.Substring(0, 30);
      }
      if (lsValue.Length != 0)
      {
        loActivity.BusinessName = new FishingActivityNameType();
        loActivity.BusinessName.Value = lsValue;
      }
      if (IsChecked(mdrPCB, StringTable.Get(22241)))
      {
        loActivity.FinalYearIndicator = FinalBusinessYearIndicator.Item1;
        loActivity.FinalYearIndicatorSpecified = true;
      }
      string lsPercent = mGetPercentText();
      if (lsPercent != null)
      {
        loActivity.PartnershipPercentage = lsPercent;
        loActivity.PartnershipPercentageSpecified = true;
      }
      PartnerCoOwnerDataType[] larrPartners = mCreatePartners();
      if (larrPartners != null)
      {
        loActivity.PartnerInformation = larrPartners;
      }
      return loActivity;
    }

    /// <summary>
    /// Does not recalculate; it reads the values already in the rows. Two passes over the code
    /// table size the line array exactly, using the same non-zero filter as Export. The activity
    /// item is set only when gross or net income is non-zero, and otherwise the argument is left
    /// untouched.
    /// </summary>
    public override void SerializeXml(SelectedFinancialDataType parrSelectedFinancialDataType, int pnSequence)
    {
      int lnCount = 0;
      for (int li = 0; li < marrSaveToTarget.GetLength(0); li++)
      {
        DataRow loSource = mGetTargetRow(marrSaveToTarget[li, 2]);
        double ldValue = ToDouble(loSource[marrSaveToTarget[li, 1]]);
        if ((int)ldValue != 0)
        {
          lnCount++;
        }
      }
      GenericReturnLineType[] larrLines = new GenericReturnLineType[lnCount];
      lnCount = 0;
      for (int li = 0; li < marrSaveToTarget.GetLength(0); li++)
      {
        DataRow loSource = mGetTargetRow(marrSaveToTarget[li, 2]);
        double ldValue = ToDouble(loSource[marrSaveToTarget[li, 1]]);
        if ((int)ldValue != 0)
        {
          ldValue = Math.Round(ldValue, 2);
          larrLines[lnCount++] = CreateReturnLine(marrSaveToTarget[li, 0], (int)ldValue);
        }
      }
      bool lbHasAmounts = !IsZero(mdrPCB.GrossIncome) || !IsZero(mdrQCB.NetIncome);
      if (mcbIsFormVFD6 || mcbIsFormVFD12)
      {
        if (lbHasAmounts)
        {
          BusinessActivityDataType loBusinessActivityDataType = mCreateBusinessActivity();
          loBusinessActivityDataType.LineItems = larrLines;
          parrSelectedFinancialDataType.Item = loBusinessActivityDataType;
          parrSelectedFinancialDataType.ItemElementName = ItemChoiceType.BusinessActivityData;
        }
      }
      else if (mcbIsFormVFD18)
      {
        if (lbHasAmounts)
        {
          ProfessionalActivityDataType lrProfessionalActivityDataType = mCreateProfessionalActivity();
          lrProfessionalActivityDataType.LineItems = larrLines;
          parrSelectedFinancialDataType.Item = lrProfessionalActivityDataType;
          parrSelectedFinancialDataType.ItemElementName = ItemChoiceType.ProfessionalActivityData;
        }
      }
      else if (mcbIsFormVFD24)
      {
        if (lbHasAmounts)
        {
          FishingActivityDataType loFishingActivityDataType = mCreateFishingActivity();
          loFishingActivityDataType.LineItems = larrLines;
          parrSelectedFinancialDataType.Item = loFishingActivityDataType;
          parrSelectedFinancialDataType.ItemElementName = ItemChoiceType.FishingActivityData;
        }
      }
    }

    /// <summary>
    /// Builds one fixed-layout string from padded fields in a set order, followed by a variable
    /// list of amounts and a closing string. Field widths must stay as they are, because readers
    /// locate fields by position.
    /// </summary>
    public override string GetBarcodeData()
    {
      string lsData = Convert.ToString(mnActivityType);
      lsData += StringTable.Get(1047827);
      lsData += StringTable.Get(1043441);
      lsData += PadField(mdrPCB.IndustryCode, 6, '0');
      lsData += Identification.PersonId.ToString();
      lsData += PadField(CleanName(mtrimZeroToSpace(mdrPCB, StringTable.Get(11405))), 30);
      lsData += PadField(CleanAddress(mtrimZeroToSpace(mdrPCB, StringTable.Get(32764))), 30);
      lsData += PadField(mtrimZeroToSpace(mdrPCB, StringTable.Get(32801)), 6, ' ');
      lsData += mdrPCB.PeriodStart;
      lsData += mdrPCB.PeriodEnd;
      lsData += PadField(mtrimZeroToSpace(mdrPCB, StringTable.Get(32806)), 9, '0');
      // A zero percentage uses a default string, and otherwise it is the percentage × 100 rounded,
      // as in mGetPercentText, padded to four characters.
      string lsPercent = StringTable.Get(1047858);
      if (IsNonZero(mdrPCB.PartnershipPercent))
      {
        lsPercent = Convert.ToString((int)Math.Round(mdrPCB.PartnershipPercent * 100d));
      }
      lsData += PadField(lsPercent, 4, '0');
      lsData += PadField(mtrimZeroToSpace(mdrPCB, StringTable.Get(32843)), 8, '0');
      if (IsChecked(mdrPCB, StringTable.Get(22241)))
      {
        lsData += StringTable.Get(1043441);
      }
      else
      {
        lsData += StringTable.Get(1043450);
      }
      lsData += PadField(mGetAccountNumber(), 15);
      // All three partner blocks are always written, even when empty, using filler name and
      // address, the partner type, and a six-character percentage or a default.
      for (int li = 1; li <= 3; li++)
      {
        string lsIndex = Convert.ToString(li);
        string lsNameColumn = StringTable.Get(1045326) + lsIndex + StringTable.Get(31371);
        string lsAddressColumn = StringTable.Get(1045326) + lsIndex + StringTable.Get(3132);
        if (mbIsFilled(lsNameColumn))
        {
          lsData += PadField(mdrQCB[lsNameColumn].ToString(), 30);
        }
        else
        {
          lsData += PadField(StringTable.Get(1043568), 30);
        }
        if (mbIsFilled(lsAddressColumn))
        {
          lsData += PadField(mdrQCB[lsAddressColumn].ToString(), 30);
        }
        else
        {
          lsData += PadField(StringTable.Get(1043568), 30);
        }
        lsData += StringTable.Get(1043808);
        string lsPartnerPercent = StringTable.Get(1047832);
        int lnPercent = (int)Math.Round(ToDouble(mdrQCB[StringTable.Get(1045326) + lsIndex + StringTable.Get(1125889)]) * 10000d);
        if (lnPercent != 0)
        {
          lsPartnerPercent = Convert.ToString(lnPercent);
          for (; lsPartnerPercent.Length < 6; lsPartnerPercent = StringTable.Get(1043447) + lsPartnerPercent)
          { }
          lsPartnerPercent = lsPartnerPercent.Substring(0, 6);
        }
        lsData += lsPartnerPercent;
      }
      // A separator is placed between amounts, not before the first one. Negative values get a
      // sign marker before their absolute integer part, so -1234.4 becomes the marker followed by
      // 1234.
      bool lbFirst = true;
      for (int li = 0; li < marrSaveToTarget.GetLength(0); li++)
      {
        DataRow loSource = mGetTargetRow(marrSaveToTarget[li, 2]);
        double ldValue = ToDouble(loSource[marrSaveToTarget[li, 1]]);
        if (IsNonZero(ldValue))
        {
          ldValue = Math.Round(ldValue, 2);
          if ((int)ldValue != 0)
          {
            if (!lbFirst)
            {
              lsData += StringTable.Get(1043571);
            }
            else
            {
              lbFirst = false;
            }
            string lsAmount = Convert.ToString((int)Math.Abs(ldValue));
            lsData = lsData + marrSaveToTarget[li, 0] + (ldValue < 0 ? StringTable.Get(1048274) : "") + lsAmount;
          }
        }
      }
      lsData += StringTable.Get(1047867);
      return lsData;
    }

    /// <summary>
    /// Fills the provincial declaration from the PCB row. Optional fields are set only when their
    /// values meet length or parse rules. The city is always assigned and is cut to 30 characters.
    /// </summary>
    public void FillQuebecDeclaration(MRQXML.TP1DDeclarationFormulaire_TP1DFederales poDeclaration, byte pnSequence)
    {
      poDeclaration.SequenceNumber = pnSequence;
      poDeclaration.SequenceNumberSpecified = true;
      poDeclaration.FormCode = StringTable.Get(1044205);
      uint lnIndustryCode = 0;
      // The industry code is set only when its text parses as an unsigned integer.
      if (uint.TryParse(mtrimZeroToSpace(mdrPCB, StringTable.Get(22225)), out lnIndustryCode))
      {
        poDeclaration.IndustryCode = lnIndustryCode;
      }
      string lsValue = mtrimZeroToSpace(mdrPCB, StringTable.Get(11405));
      if (lsValue.Length != 0)
      {
        poDeclaration.BusinessName = lsValue;
      }
      lsValue = CleanAddress(mtrimZeroToSpace(mdrPCB, StringTable.Get(32764)));
      if (lsValue.Length != 0)
      {
        if (lsValue.Length > 30)
        {
          lsValue = lsValue.Substring(0, 30);
        }
        poDeclaration.Address = lsValue;
      }
      string lsProvince = mtrimZeroToSpace(mdrPCB, StringTable.Get(32792));
      lsValue = mtrimZeroToSpace(mdrPCB, StringTable.Get(32775));
      if (lsValue.Length > 30)
      {
        lsValue = lsValue.Substring(0, 30);
      }
      poDeclaration.City = lsValue;
      poDeclaration.Province = ToProvinceCode(lsProvince);
      lsValue = mtrimZeroToSpace(mdrPCB, StringTable.Get(32801));
      if (lsValue.Length == 6)
      {
        poDeclaration.PostalCode = lsValue;
      }
      poDeclaration.StartDate = ToMrqDate(mtrimZeroToSpace(mdrPCB, StringTable.Get(32726)));
      poDeclaration.EndDate = ToMrqDate(mtrimZeroToSpace(mdrPCB, StringTable.Get(32737)));
      poDeclaration.PeriodIndicator = StringTable.Get(1043441);
      lsValue = mtrimZeroToSpace(mdrPCB, StringTable.Get(32843));
      if (lsValue.Length == 8)
      {
        poDeclaration.TaxShelterNumber = lsValue;
      }
      if (!mdrPCB.IsPartnershipPercentNull())
      {
        if (IsNonZero(mdrPCB.PartnershipPercent))
        {
          poDeclaration.PartnershipPercentageSpecified = true;
          poDeclaration.PartnershipPercentage = string.Format(StringTable.Get(1048376), mdrPCB.PartnershipPercent);
        }
      }
      if (IsChecked(mdrPCB, StringTable.Get(22241)))
      {
        poDeclaration.FinalYear = StringTable.Get(1043441);
      }
      lsValue = mtrimZeroToSpace(mdrPCB, StringTable.Get(31617));
      // The partnership identifier is copied only when it is exactly 16 characters.
      if (lsValue.Length == 16)
      {
        poDeclaration.PartnershipIdentifier = lsValue;
      }
      // Serializes an empty financial-information object and appends one element per code-table
      // value beyond ±0.02, named from a prefix plus the code. It then deserializes the result
      // back into the typed object. Values keep their fractions here rather than being truncated,
      // and an element name the type does not map is not carried into the result.
      MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres loFinancialInformation = new MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres();
      poDeclaration.FinancialInformation = loFinancialInformation;
      XmlDocument loDocument = TaxUtilities.LoadXml(SerializeToString(poDeclaration.FinancialInformation));
      XmlElement loRoot = loDocument.DocumentElement;
      for (int li = 0; li < marrSaveToTarget.GetLength(0); li++)
      {
        DataRow loSource = mGetTargetRow(marrSaveToTarget[li, 2]);
        double ldValue = ToDouble(loSource[marrSaveToTarget[li, 1]]);
        if (ldValue > 0.02 || ldValue < -0.02)
        {
          XmlNode loNode = loDocument.CreateElement(StringTable.Get(1125896) + marrSaveToTarget[li, 0]);
          loNode.InnerText = string.Format(StringTable.Get(1048376), ldValue);
          loRoot.AppendChild(loNode);
        }
      }
      poDeclaration.FinancialInformation = Deserialize(loDocument, new XmlSerializer(typeof(MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres))) as MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres;
    }
  }
}
