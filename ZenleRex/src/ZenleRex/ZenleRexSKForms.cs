/*
 * Supplies the form set for another province on top of ZenleRexProvForms and decides which of its
 * forms get printed. allForms holds six forms, the first built from the provFormsSK names.
 * PrintForms reads values through GetValue and adds a form only when one of its checked values is
 * nonzero or PrintAll is set.
 */
namespace ZenleRex {
  using System.Collections.Specialized;
  using global::ZenleRex.TaxEngine;
  using Crownwood.Magic.Controls;
  using A=global::A.cd1513f1cf64ea6130e36d6f37e4ff492;

  public class ZenleRexSKForms : ZenleRexProvForms {
    /// <summary>
    /// The instance initialiser can use the static provFormsSK declared below it, since statics are
    /// set up first.
    /// </summary>
    private ZenleRexForm[] allForms = {
        new ZenleRexForm(A.c63b63ed8e67b13918f611d6b38bb55c1(279), -1, provFormsSK, A.c63b63ed8e67b13918f611d6b38bb55c1(3090), A.c63b63ed8e67b13918f611d6b38bb55c1(3175), false),
        new ZenleRexForm(A.c63b63ed8e67b13918f611d6b38bb55c1(292), A.c63b63ed8e67b13918f611d6b38bb55c1(3288), s2Enlabel, s2Frlabel, true),
        new ZenleRexForm(A.c63b63ed8e67b13918f611d6b38bb55c1(299), A.c63b63ed8e67b13918f611d6b38bb55c1(3337), s11Enlabel, s11Frlabel, true),
        new ZenleRexForm(A.c63b63ed8e67b13918f611d6b38bb55c1(3049), A.c63b63ed8e67b13918f611d6b38bb55c1(3388), A.c63b63ed8e67b13918f611d6b38bb55c1(3433), A.c63b63ed8e67b13918f611d6b38bb55c1(3571), true),
        new ZenleRexForm(A.c63b63ed8e67b13918f611d6b38bb55c1(3075), A.c63b63ed8e67b13918f611d6b38bb55c1(3805), A.c63b63ed8e67b13918f611d6b38bb55c1(3854), A.c63b63ed8e67b13918f611d6b38bb55c1(3903), A.c63b63ed8e67b13918f611d6b38bb55c1(3998), true),
        new ZenleRexForm(A.c63b63ed8e67b13918f611d6b38bb55c1(3575), A.c63b63ed8e67b13918f611d6b38bb55c1(4144), A.c63b63ed8e67b13918f611d6b38bb55c1(4197), wrkEnLabel, wrkFrLabel, true),
    };
    public ZenleRexSKForms(TaxEngineManager taxEngine, TabGroupLeaf tabG,
                            int deviceWidth, int deviceHeight)
      : base(taxEngine, tabG, deviceWidth, deviceHeight) {
    }

    private static string[] provFormsSK = {
        A.c63b63ed8e67b13918f611d6b38bb55c1(4244), A.c63b63ed8e67b13918f611d6b38bb55c1(4297), A.c63b63ed8e67b13918f611d6b38bb55c1(4350)
    };

    public override ZenleRexForm[] AllForms {
      get { return allForms; }
    }

    /// <summary>
    /// Builds a fresh list on every get, in the order the checks run. The sixth form of allForms is
    /// never added here.
    /// </summary>
    public override StringCollection PrintForms {
      get {
        StringCollection forms = new StringCollection();
        // The first form is always listed, whatever the values.
        int index = forms.Add(A.c63b63ed8e67b13918f611d6b38bb55c1(279));
        if (PrintAll ||
            GetValue(A.c63b63ed8e67b13918f611d6b38bb55c1(292), A.c63b63ed8e67b13918f611d6b38bb55c1(456)) != 0.0 ||
            GetValue(A.c63b63ed8e67b13918f611d6b38bb55c1(292), A.c63b63ed8e67b13918f611d6b38bb55c1(458)) != 0.0) index = forms.Add(A.c63b63ed8e67b13918f611d6b38bb55c1(292));
        // Example: with PrintAll false, both values in the check above zero, and only the last
        // value here nonzero, the list so far is the first form followed by this one.
        if (PrintAll ||
            GetValue(A.c63b63ed8e67b13918f611d6b38bb55c1(299), A.c63b63ed8e67b13918f611d6b38bb55c1(630)) != 0.0 ||
            GetValue(A.c63b63ed8e67b13918f611d6b38bb55c1(299), A.c63b63ed8e67b13918f611d6b38bb55c1(1321)) != 0.0 ||
            GetValue(A.c63b63ed8e67b13918f611d6b38bb55c1(299), A.c63b63ed8e67b13918f611d6b38bb55c1(1403)) != 0.0 ||
            GetValue(A.c63b63ed8e67b13918f611d6b38bb55c1(299), A.c63b63ed8e67b13918f611d6b38bb55c1(1442)) != 0.0 ||
            GetValue(A.c63b63ed8e67b13918f611d6b38bb55c1(299), A.c63b63ed8e67b13918f611d6b38bb55c1(390)) != 0.0) forms.Add(A.c63b63ed8e67b13918f611d6b38bb55c1(299));
        // This check reads a different form's key and ignores PrintAll, so the fourth form is
        // listed only when that value is nonzero.
        if (GetValue(A.c63b63ed8e67b13918f611d6b38bb55c1(1250), A.c63b63ed8e67b13918f611d6b38bb55c1(886)) != 0.0) index = forms.Add(A.c63b63ed8e67b13918f611d6b38bb55c1(3049));
        // With PrintAll the method returns here, after adding the T3075 form.
        if (PrintAll) { forms.Add(A.c63b63ed8e67b13918f611d6b38bb55c1(3075)); return forms; }

        // Reached only when PrintAll is false. The form is listed if either value is nonzero, and
        // an exact 0.0 in both leaves it out.
        if (GetValue(A.c63b63ed8e67b13918f611d6b38bb55c1(3065), A.c63b63ed8e67b13918f611d6b38bb55c1(740)) != 0.0 ||
            GetValue(A.c63b63ed8e67b13918f611d6b38bb55c1(3065), A.c63b63ed8e67b13918f611d6b38bb55c1(1321)) != 0.0) forms.Add(A.c63b63ed8e67b13918f611d6b38bb55c1(3075));
        return forms;
      }
    }
  }
}
