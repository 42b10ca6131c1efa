/*
 * Supplies the form set and page layout data for one province on top of ZenleRexProvForms. It
 * lists one form built from the provFormsQC names and returns fixed strings for the T1 page
 * properties. It also gives barcode regions for page 3, lists no print forms, and swaps the
 * component list of a federal form when asked.
 */
namespace ZenleRex {
  using System.Collections.Specialized;
  using global::ZenleRex.TaxEngine;
  using Crownwood.Magic.Controls;
  using A=global::A.cd1513f1cf64ea6130e36d6f37e4ff492;
  using System.Drawing;

  public class ZenleRexQCForms : ZenleRexProvForms {
    /// <summary>
    /// Static provFormsQC is initialised before any instance exists, so using it here, above its
    /// declaration, is valid.
    /// </summary>
    private ZenleRexForm[] allForms = {
        new ZenleRexForm(A.c63b63ed8e67b13918f611d6b38bb55c1(3618), -1, provFormsQC, A.c63b63ed8e67b13918f611d6b38bb55c1(3631), A.c63b63ed8e67b13918f611d6b38bb55c1(3686), false)
    };
    public ZenleRexQCForms(TaxEngineManager taxEngine, TabGroupLeaf tabG,
                            int deviceWidth, int deviceHeight)
      : base(taxEngine, tabG, deviceWidth, deviceHeight) {
    }
    private static string[] provFormsQC = {
        A.c63b63ed8e67b13918f611d6b38bb55c1(3747), A.c63b63ed8e67b13918f611d6b38bb55c1(3784), A.c63b63ed8e67b13918f611d6b38bb55c1(3821), A.c63b63ed8e67b13918f611d6b38bb55c1(3858)
    };

    public override ZenleRexForm[] AllForms {
      get { return allForms; }
    }

    public override string T1P1 {
      get { return A.c63b63ed8e67b13918f611d6b38bb55c1(3414); }
    }

    public override string T1P3 {
      get { return A.c63b63ed8e67b13918f611d6b38bb55c1(3451); }
    }

    public override string T1P4 {
      get { return A.c63b63ed8e67b13918f611d6b38bb55c1(3488); }
    }


    /// <summary>
    /// Builds a new array on every get. It holds five rectangles given by top-left and bottom-right
    /// points, and the last four pass an extra value (25, 25, -100, -75) to BarCodeSpace.
    /// </summary>
    public override BarCodeSpace[] BarCodeOffsetP3 {
      get {
        BarCodeSpace[] barCode = new BarCodeSpace[5];
        Point topLeft = new Point(42, 28);
        Point bottomRight = new Point(796, 162);
        barCode[0] = new BarCodeSpace(topLeft, bottomRight);

        topLeft = new Point(37, 1098);
        bottomRight = new Point(1256, 1609);
        int fudge = 25;
        barCode[1] = new BarCodeSpace(topLeft, bottomRight, fudge);

        topLeft = new Point(32, 1053);
        bottomRight = new Point(398, 1112);
        fudge = 25;
        barCode[2] = new BarCodeSpace(topLeft, bottomRight, fudge);

        topLeft = new Point(42, 178);
        bottomRight = new Point(1246, 1081);
        fudge = -100;
        barCode[3] = new BarCodeSpace(topLeft, bottomRight, fudge);

        topLeft = new Point(32, 1078);
        bottomRight = new Point(1260, 1614);
        fudge = -75;
        barCode[4] = new BarCodeSpace(topLeft, bottomRight, fudge);

        return barCode;
      }
    }


    /// <summary>
    /// Always returns a new, empty collection, so no forms are listed here.
    /// </summary>
    public override StringCollection PrintForms {
      get {
        StringCollection forms = new StringCollection();
        return forms;
      }
    }
    public override void ReplaceFedForms(ZenleRexForms forms) {
      // If no form matches the key, nothing changes. Otherwise that form's TaxForms is replaced by
      // a two-entry list.
      ZenleRexForm federalForm = forms.FindForm(A.c63b63ed8e67b13918f611d6b38bb55c1(3333));
      if (federalForm != null) federalForm.TaxForms = new string[]{A.c63b63ed8e67b13918f611d6b38bb55c1(3340), A.c63b63ed8e67b13918f611d6b38bb55c1(3383)};
    }
  }
}
