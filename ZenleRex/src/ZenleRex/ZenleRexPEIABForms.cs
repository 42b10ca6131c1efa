/*
 * Defines the form sets for two provinces, Prince Edward Island and Alberta, each deriving from
 * ZenleRexProvForms and passing its constructor arguments straight to the base. Each class exposes
 * its four form entries through AllForms and builds its print list on demand in PrintForms. The
 * income statement is always listed first; schedules 2 and 11 are appended when PrintAll is set or
 * when any field they check reads nonzero through GetValue.
 */
using System.Collections.Specialized;
using System.Drawing.Printing;
using System.Windows.Forms;
using ZenleRex.TaxEngine;
using System.Xml.Serialization;

namespace ZenleRex {
  /// <summary>
  /// PEI form set; it holds no state of its own beyond the form table.
  /// </summary>
  public class ZenleRexPEIForms:ZenleRexProvForms {
      public ZenleRexPEIForms (global::ZenleRex.TaxEngine.TaxEngineManager taxEngine, Crownwood.Magic.Controls.TabGroupLeaf tabG, int deviceWidth, int deviceHeight)
        : base(taxEngine, tabG, deviceWidth, deviceHeight){
      }

    /// <summary>
    /// Names of schedules 2 and 11, after the pattern of ISPE and F61PE.
    /// </summary>
    private const string S2PE = "S2PE";
    private const string S11PE = "S11PE";

    /// <summary>
    /// Passed as the array argument of the ISPE entry, together with -1, in the form table below.
    /// </summary>
    static private string[] wrkFormIS = new string[] {"ISPEITypeOfStatementCheckBox",
                                                        "ISPEIProfitCheckbox",
                                                        "ISPEIOperatingCheckbox"};
    private static string[] wrkForm61 = new string[] {
      "F61PEINamesIncreasesInExpectedCheckBox",
      "F61PEINamedCharityIncreasesInExpectedCheckBox",
      "F61PEINamesDecreasesInExpectedCheckBox"
    };
      public override ZenleRexForm[] AllForms { get {
    return allForms;
      }
    }

      /// <summary>
      /// AllForms returns this array itself rather than a copy, so any change a caller makes to it
      /// is seen by later callers.
      /// </summary>
      private ZenleRexForm[] allForms = new ZenleRexForm[] {
      new ZenleRexForm("ISPE", -1, wrkFormIS, "Business or Professional Income; Statement of Incomen", "Revenus d'entreprise ou de profession; état des revenus", false),
      new ZenleRexForm(S2PE, "PE-S2", s2Enlabel, s2Frlabel, true),
      new ZenleRexForm(S11PE, "PE-S11", s11Enlabel, s11Frlabel, true),
      new ZenleRexForm("F61PE", -1, wrkForm61, wrkEnLabel, wrkFrLabel, true)
    };
    
      public override StringCollection PrintForms{
    get{
      // A new collection is built on every get, so the result always reflects the values currently
      // in the forms.
      StringCollection sc = new StringCollection();
      sc.Add("ISPE");
      // If PrintAll is true, the || short-circuits and GetValue is not called; otherwise schedule
      // 2 is added when either field is nonzero.
      if (PrintAll || GetValue(S2PE, "p1BAName")!=0 || GetValue(S2PE, "p1BusDesc")!=0)
        sc.Add(S2PE);
      // Schedule 11 is added if any one of these five fields is nonzero; if all five read 0 and
      // PrintAll is false, it is left out.
      if (PrintAll || GetValue(S11PE, "T_S")!=0 || GetValue(S11PE, "S_S")!=0||GetValue(S11PE, "T_A")!=0||GetValue(S11PE, "A_A")!=0||GetValue(S11PE, "S_A")!=0)
        sc.Add(S11PE);
      return sc;
    }
      }
  }//end class

  /// <summary>
  /// Alberta form set, built the same way as the PEI set but with AB names.
  /// </summary>
  public class ZenleRexABForms:ZenleRexProvForms {
      public ZenleRexABForms (global::ZenleRex.TaxEngine.TaxEngineManager taxEngine, Crownwood.Magic.Controls.TabGroupLeaf tabG, int deviceWidth, int deviceHeight)
        : base(taxEngine, tabG, deviceWidth, deviceHeight)  {
      }

    private const string S2AB = "S2AB";
    private const string S11AB = "S11AB";

    static private string[] wrkFormIS = new string[] {"ISABNature1",
                                                        "ISABNature2",
                                                        "ISABNature3"};
      public override ZenleRexForm[] AllForms { get {
    return allForms;
      }
    }
      private ZenleRexForm[] allForms = new ZenleRexForm[] {
      new ZenleRexForm("ISAB", "Revenus d'entreprise ou de profession; état des revenus", "Business or Professional Income; Statement of Incomen", "Revenus d'entreprise ou de profession; état des revenus", "Business or Professional Income; Statement of Income", false),
      new ZenleRexForm(S2AB, "AB-S2", s2Enlabel, s2Frlabel, true),
      new ZenleRexForm(S11AB, "AB-S11", s11Enlabel, s11Frlabel, true),
      new ZenleRexForm("F61AB", -1, wrkFormIS, wrkEnLabel, wrkFrLabel, true)
    };

      public override StringCollection PrintForms{
    get{
      StringCollection sc = new StringCollection();
      sc.Add("ISAB");
      // Same rule as PEI schedule 2: PrintAll or a nonzero name or description field.
      if (PrintAll || GetValue(S2AB, "p1BAName")!=0 || GetValue(S2AB, "p1BusDesc")!=0)
        sc.Add(S2AB);

      if (PrintAll || GetValue(S11AB, "T_S")!=0 || GetValue(S11AB, "S_S")!=0||GetValue(S11AB, "T_A")!=0||GetValue(S11AB, "A_A")!=0||GetValue(S11AB, "S_A")!=0)
        sc.Add(S11AB);
      if (PrintAll)
        return sc;
      else
        return sc;
    } 
      }

  }//end class
}//end namespace
