/*
 * Describes a provincial form set: five forms and their labels, one barcode area on page one, and
 * the list of forms to print. PrintForms reads field values through the inherited GetValue and
 * always begins with T1. TPD, TPD(V1) and T1P1 Identification are then appended in that order,
 * each when PrintAll is set or one of its fields is nonzero.
 */
namespace ZenleRex
{
    using Crownwood.Magic.Controls;
    using System.Collections.Specialized;
    using System.Drawing;
    using TaxEngine;

    public class ZenleRexNLForms : ZenleRexProvForms
    {
        /// <summary>
        /// The instance initializer can use t1Labels and cr1Labels even though they are declared
        /// below, because static fields are set before any instance is built.
        /// </summary>
        private ZenleRexForm[] allForms = new ZenleRexForm[] { 
            new ZenleRexForm("T1", -1, t1Labels, "T1 2007 - Identification", "T1 2007 - Identification", false), new ZenleRexForm("TPD", "TPD", ZenleRexProvForms.s2Enlabel, ZenleRexProvForms.s2Frlabel, true), new ZenleRexForm("TPD(V1)", "TPD(V1)", ZenleRexProvForms.s11Enlabel, ZenleRexProvForms.s11Frlabel, true), new ZenleRexForm("T1P1 Identification", "T1P1 Identification", "T1P1 Identification", "T1P1 Identification", true), new ZenleRexForm("CR1", -1, cr1Labels, ZenleRexProvForms.wrkEnLabel, ZenleRexProvForms.wrkFrLabel, true)
         };
        private static string[] cr1Labels = new string[] { "CR1 2007 - CRA Validation Report", "CR1 2006 - Rapport de validation de l'ADRC", "CR1" };
        private static string[] t1Labels = new string[] { "T1 2007 - Identification", "T1 2007 - Identification", "T1" };

        public ZenleRexNLForms(global::ZenleRex.TaxEngine.TaxEngineManager taxEngine, Crownwood.Magic.Controls.TabGroupLeaf tabG, int deviceWidth, int deviceHeight) : base(taxEngine, tabG, deviceWidth, deviceHeight)
        {
        }

        public override ZenleRexForm[] AllForms =>
            this.allForms;
        public override BarCodeSpace[] BarCodeOffsetP1
        {
            get
            {
                // Each read returns a new one-element array holding a single region given by two
                // corner points.
                return new BarCodeSpace[] { new BarCodeSpace(new Point(0x2e, 0x38d), new Point(0x4d5, 0x5cf)) };
            }
        }
        public override StringCollection PrintForms
        {
            get
            {
                StringCollection strings = new StringCollection();
                strings.Add("T1");
                // TPD is printed when either of its two fields holds a nonzero value.
                if (base.PrintAll || (base.GetValue("TPD", "3828") != 0.0) || (base.GetValue("TPD", "3864") != 0.0))
                {
                    strings.Add("TPD");
                }
                // TPD(V1) is printed when any of these five fields is nonzero.
                if ((((base.PrintAll || (base.GetValue("TPD(V1)", "3147") != 0.0)) || (base.GetValue("TPD(V1)", "3008") != 0.0)) || ((base.GetValue("TPD(V1)", "3062") != 0.0) || (base.GetValue("TPD(V1)", "3044") != 0.0))) || (base.GetValue("TPD(V1)", "3026") != 0.0))
                {
                    strings.Add("TPD(V1)");
                }
                if (!base.PrintAll)
                {
                    // When all six fields are zero, the method returns early and T1P1 is left out;
                    // for example, if only TPD 3828 is set, the result is T1 and TPD.
                    if ((base.GetValue("T1P1 Identification", "3247") == 0.0) && ((base.GetValue("T1P1 Identification", "1080") == 0.0) && ((base.GetValue("T1P1 Identification", "2421") == 0.0) && ((base.GetValue("T1P1 Identification", "1217") == 0.0) && ((base.GetValue("T1P1 Identification", "3160") == 0.0) && (base.GetValue("T1P1 Identification", "5440") == 0.0))))))
                    {
                        return strings;
                    }
                }
                strings.Add("T1P1 Identification");
                return strings;
            }
        }

        /// <summary>
        /// Matches the first entry of t1Labels.
        /// </summary>
        public override string T1P1 =>
            "T1 2007 - Identification";
        /// <summary>
        /// Names the fourth entry of allForms.
        /// </summary>
        public override string T1PD2 =>
            "T1P1 Identification";
    }
}
