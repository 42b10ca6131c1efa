namespace ZenleRex {
  using System.Collections.Specialized;
  using ZenleRex.TaxEngine;
  using Crownwood.Magic.Controls;
  using A=global::A.cd1513f1cf64ea6130e36d6f37e4ff492;

  public class ZenleRexSKForms : ZenleRexProvForms {
    /// <summary>
    /// Form table handed out by AllForms. Its order is the order the forms are listed in.
    /// </summary>
    private ZenleRexForm[] allForms = {
        new ZenleRexForm(A.T279, -1, provFormsSK, A.T3090, A.T3175, false),
        new ZenleRexForm(A.T292, A.T3288, s2Enlabel, s2Frlabel, true),
        new ZenleRexForm(A.T299, A.T3337, s11Enlabel, s11Frlabel, true),
        new ZenleRexForm(A.T3049, A.T3388, A.T3433, A.T3571, true),
        new ZenleRexForm(A.T3075, A.T3805, A.T3854, A.T3903, A.T3998, true),
        new ZenleRexForm(A.T3575, A.T4144, A.T4197, wrkEnLabel, wrkFrLabel, true),
    };
    public ZenleRexSKForms(TaxEngineManager taxEngine, TabGroupLeaf tabG,
                            int deviceWidth, int deviceHeight)
      : base(taxEngine, tabG, deviceWidth, deviceHeight) {
    }

    /// <summary>
    /// Static fields are set before instance initializers run, so allForms sees this array filled
    /// even though it is declared later.
    /// </summary>
    private static string[] provFormsSK = {
        A.T4244, A.T4297, A.T4350
    };

    public override ZenleRexForm[] AllForms {
      get { return allForms; }
    }

    /// <summary>
    /// A new list is built on each call. The first form is always included. Other forms are added
    /// when PrintAll is set or any listed value is nonzero.
    /// </summary>
    public override StringCollection PrintForms {
      get {
        StringCollection forms = new StringCollection();
        int index = forms.Add(A.T279);
        if (PrintAll ||
            GetValue(A.T292, A.T456) != 0.0 ||
            GetValue(A.T292, A.T458) != 0.0) index = forms.Add(A.T292);
        if (PrintAll ||
            GetValue(A.T299, A.T630) != 0.0 ||
            GetValue(A.T299, A.T1321) != 0.0 ||
            GetValue(A.T299, A.T1403) != 0.0 ||
            GetValue(A.T299, A.T1442) != 0.0 ||
            GetValue(A.T299, A.T390) != 0.0) forms.Add(A.T299);
        // This form depends only on its value and ignores PrintAll.
        if (GetValue(A.T1250, A.T886) != 0.0) index = forms.Add(A.T3049);
        // With PrintAll the method returns here, so the T3075 form is never added in that case.
        if (PrintAll) return forms;

        if (GetValue(A.T3065, A.T740) != 0.0 ||
            GetValue(A.T3065, A.T1321) != 0.0) forms.Add(A.T3075);
        return forms;
      }
    }
  }
}
