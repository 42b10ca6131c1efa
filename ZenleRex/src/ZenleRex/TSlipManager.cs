/*
 * Puts tax slip forms into a host control. Static string tables describe each slip's rows, and a
 * Show_ call passes one table to Show. Show builds a TSlipCtrl from that table, the tax engine
 * manager and the host's height, then adds it to the host. An instance keeps the engine manager
 * and host from its constructor, plus the last slip control it made. The slip language is a static
 * flag on TSlipCtrl, shared by every instance. Callers choose whether the host is cleared first,
 * and a null table leaves the host as it was.
 */
using System.Windows.Forms;
using TaxEngine;
using ZenleRex.TaxEngine;
using ZenleRex.Properties;
using System.Drawing;
using System.Drawing.Imaging;

namespace ZenleRex
{
    public partial class TSlipManager
    {
        /// <summary>
        /// Engine manager from the constructor, handed to every TSlipCtrl that Show builds, so all
        /// slips from one manager share the same engine.
        /// </summary>
        TaxEngineManager taxEngineManager;
        /// <summary>
        /// Host that Show clears and fills. Its Height at the moment of each Show call sizes the
        /// new slip control.
        /// </summary>
        Control parent;
        static Point NET_AMT_LBL_LOC = new Point(467, 31);
        static Point NET_AMT_LOC = new Point(462, 48);
        /// <summary>
        /// The slip control made by the latest Show call. Each call replaces the reference. With
        /// clear set to false, earlier controls stay in the host but are no longer held here.
        /// </summary>
        TSlipCtrl t4SlipCtrl;

        /// <summary>
        /// Three columns per row: a fixed key string, the box label from Resources, and the name of
        /// the matching ENTRY_TYPE_16 member. The 17 rows run from box A to box Q in order, so row
        /// i pairs the i-th label with the i-th entry name.
        /// </summary>
        static string[,] T4_SUMMARY_CTRLS = new string[,]{
                {"bc28a7a67803978cf5369aab5be22232",Resources.T4SummaryBoxA,T4Enum.ENTRY_TYPE_16.T4SummaryBoxA.ToString()},
                {"d66abf6ada28fb4143c4b5998f4e024c",Resources.T4SummaryBoxB,T4Enum.ENTRY_TYPE_16.T4SummaryBoxB.ToString()},
                {"deff37c50beb25decc2c57b38fd89c49",Resources.T4SummaryBoxC,T4Enum.ENTRY_TYPE_16.T4SummaryBoxC.ToString()},
                {"5be820d9107b5aca05a78e95c727e828",Resources.T4SummaryBoxD,T4Enum.ENTRY_TYPE_16.T4SummaryBoxD.ToString()},
                {"abcf23fe2f2cc5443d56de6b7c0cfe9f",Resources.T4SummaryBoxE,T4Enum.ENTRY_TYPE_16.T4SummaryBoxE.ToString()},
                {"3e9d2145be4cc297394d041750db96ac",Resources.T4SummaryBoxF,T4Enum.ENTRY_TYPE_16.T4SummaryBoxF.ToString()},
                {"5e97f6aa0cb872b39efb1be322d8166b",Resources.T4SummaryBoxG,T4Enum.ENTRY_TYPE_16.T4SummaryBoxG.ToString()},
                {"aaa98c61d5c10c2db8f569aa81995b27",Resources.T4SummaryBoxH,T4Enum.ENTRY_TYPE_16.T4SummaryBoxH.ToString()},
                {"dadcbeab412e4151c3728d9f0d0bf415",Resources.T4SummaryBoxI,T4Enum.ENTRY_TYPE_16.T4SummaryBoxI.ToString()},
                {"5ef6855388a3e25786b35b5464754e26",Resources.T4SummaryBoxJ,T4Enum.ENTRY_TYPE_16.T4SummaryBoxJ.ToString()},
                {"879f1c40dc60af9e9ea9b9ad6287e3f2",Resources.T4SummaryBoxK,T4Enum.ENTRY_TYPE_16.T4SummaryBoxK.ToString()},
                {"e7b1b37d834b4dd66929c1dc4323eedd",Resources.T4SummaryBoxL,T4Enum.ENTRY_TYPE_16.T4SummaryBoxL.ToString()},
                {"af400374c3069fd9be44885f7d4f36fb",Resources.T4SummaryBoxM,T4Enum.ENTRY_TYPE_16.T4SummaryBoxM.ToString()},
                {"bb55c804c77259f88b62c724330fb191",Resources.T4SummaryBoxN,T4Enum.ENTRY_TYPE_16.T4SummaryBoxN.ToString()},
                {"f801f25645192260c32232c4e360a75e",Resources.T4SummaryBoxO,T4Enum.ENTRY_TYPE_16.T4SummaryBoxO.ToString()},
                {"2568e7e185039431e14ac6643b5c06ba",Resources.T4SummaryBoxP,T4Enum.ENTRY_TYPE_16.T4SummaryBoxP.ToString()},
                {"563c79b7e9e496c577f0acd9cf51051a",Resources.T4SummaryBoxQ,T4Enum.ENTRY_TYPE_16.T4SummaryBoxQ.ToString()}};


        /// <summary>
        /// The T4 slip in the seven columns TSlipCtrl reads: a header row (titles, tab name, the
        /// engine table, form name), then one row per box: the label in both languages, the box
        /// number, the engine column, the type, the row's fixed key and the read-only flag. Rows
        /// pair a label with an entry by position, not by name: the T4_VacationPayEmp label goes
        /// with Code66, T4_Code40 with WagesInLieuOfNotice and T4_Code44 with PENSIONADJUST.
        /// </summary>
        static string[,] T4_SLIP_CTRLS = new string[,]{
                {"T4","T4","T4","T4","","","T4"},
                {Resources.T4_CPPedEmp,Resources.T4_CPPedEmp,"",T4Enum.ENTRY_TYPE_t4.CPPedEmployee.ToString(),TaxEngine.Constants.DOUBLE,"96786c09a1702653feb871da0526539b",""},
                {Resources.T4_EIPremiumsEmployee,Resources.T4_EIPremiumsEmployee,"",T4Enum.ENTRY_TYPE_t4.EIPremiumsEmployee.ToString(),TaxEngine.Constants.DOUBLE,"210b17a9c6a00173f3b5d75935416fbf",""},
                {Resources.T4_EmploymentIncome,Resources.T4_EmploymentIncome,"",T4Enum.ENTRY_TYPE_t4.EmploymentIncome.ToString(),TaxEngine.Constants.DOUBLE,"f091d131371c544e41bc20d0e9208958",""},
                {Resources.T4_DisabilityBenefits,Resources.T4_DisabilityBenefits,"",T4Enum.ENTRY_TYPE_t4.DisabilityBenefits.ToString(),TaxEngine.Constants.DOUBLE,"1cdf40be3a5f9f37891a3fdfce7b714b",""},
                {Resources.T4_CPPPensionableEarnings,Resources.T4_CPPPensionableEarnings,"",T4Enum.ENTRY_TYPE_t4.CPPPensionableEarnings.ToString(),TaxEngine.Constants.DOUBLE,"0f609c6229d054d2455c73a0ccd158b3",""},
                {Resources.T4_EIInsurableEarnings,Resources.T4_EIInsurableEarnings,"",T4Enum.ENTRY_TYPE_t4.EIInsurableEarnings.ToString(),TaxEngine.Constants.DOUBLE,"d81e367792b49eb92b7558d210fa7a8c",""},
                {Resources.T4_IncTaxDeducted,Resources.T4_IncTaxDeducted,"",T4Enum.ENTRY_TYPE_t4.IncTaxDeducted.ToString(),TaxEngine.Constants.DOUBLE,"8e76d52d44bfef4ecc0c87792a1606f4",""},
                {Resources.T4_UnionDues,Resources.T4_UnionDues,"",T4Enum.ENTRY_TYPE_t4.UnionDues.ToString(),TaxEngine.Constants.DOUBLE,"ccb889d4e502b73b009f0bd760a573b8",""},
                {Resources.T4_Box30,Resources.T4_Box30,"",T4Enum.ENTRY_TYPE_t4.Box30.ToString(),TaxEngine.Constants.DOUBLE,"1f095f691733dcfe79431f0009bfc331",""},
                {Resources.T4_VacationPayEmp,Resources.T4_VacationPayEmp,"",T4Enum.ENTRY_TYPE_t4.Code66.ToString(),TaxEngine.Constants.DOUBLE,"9a5f3370b403b5324984935022140635",""},
                {Resources.T4_RRSPComPeriod,Resources.T4_RRSPComPeriod,"",T4Enum.ENTRY_TYPE_t4.RRSPComPeriod.ToString(),TaxEngine.Constants.DOUBLE,"1e4eee9eaf0a9ae4279ecd3e812013bb",""},
                {Resources.T4_RPPContriEmp,Resources.T4_RPPContriEmp,"",T4Enum.ENTRY_TYPE_t4.RPPContriEmp.ToString(),TaxEngine.Constants.DOUBLE,"e819138b36e5eb0fb956013b09547c7a",""},
                {Resources.T4_PIPPmtToQC,Resources.T4_PIPPmtToQC,"",T4Enum.ENTRY_TYPE_t4.PIPPmtToQC.ToString(),TaxEngine.Constants.DOUBLE,"dcc793480fa65ef3dc913819042b5861",""},
                {Resources.T4_LivingAccomBenefit,Resources.T4_LivingAccomBenefit,"",T4Enum.ENTRY_TYPE_t4.LivingAccomBenefit.ToString(),TaxEngine.Constants.DOUBLE,"20f88cec2950f9793927808903ebb5da",""},
                {Resources.T4_Code40,Resources.T4_Code40,"",T4Enum.ENTRY_TYPE_t4.WagesInLieuOfNotice.ToString(),TaxEngine.Constants.DOUBLE,"b3feafe824f7a6305fed4fa9c60c1a87",""},
                {Resources.T4_Code44,Resources.T4_Code44,"",T4Enum.ENTRY_TYPE_t4.PENSIONADJUST.ToString(),TaxEngine.Constants.DOUBLE,"da89deaa0e397931908165188044da09",""},
                {Resources.T4_BonusTips,Resources.T4_BonusTips,"",T4Enum.ENTRY_TYPE_t4.BonusTips.ToString(),TaxEngine.Constants.DOUBLE,"9def23bf9c784d71553deabdd38d2f38",""},
                {Resources.T4_OtherTaxableAllow,Resources.T4_OtherTaxableAllow,"",T4Enum.ENTRY_TYPE_t4.OtherTaxableAllow.ToString(),TaxEngine.Constants.DOUBLE,"e9120344b3ca94ca6bced629f28ac5bd",""},
                {Resources.T4_NetIncAdj,Resources.T4_NetIncAdj,"",T4Enum.ENTRY_TYPE_t4.NetIncAdj.ToString(),TaxEngine.Constants.DOUBLE,"29f99d3b52efb6d904d36276b7f08daf",""},
                {Resources.T4_Code28,Resources.T4_Code28,"",T4Enum.ENTRY_TYPE_t4.Code28.ToString(),TaxEngine.Constants.DOUBLE,"1cc30a72b0ba7f0434f52bb50e1a7d93",""},
                {Resources.T4_CapGainOnSecur,Resources.T4_CapGainOnSecur,"",T4Enum.ENTRY_TYPE_t4.CapGainOnSecur.ToString(),TaxEngine.Constants.DOUBLE,"6cd7e540d1587bb584ac03c5957ef59f",""}};

        /// <summary>
        /// These tables have no initializer here. Show_ methods below pass some of them to Show,
        /// which returns at once for a null table, so such a slip shows nothing and the host is
        /// left untouched. T5008_SLIP_CTRLS and T2202A_SLIP_CTRLS have no Show_ method in this
        /// class.
        /// </summary>
        static string[,] T4A_SLIP_CTRLS;
        static string[,] T5_SLIP_CTRLS;
        static string[,] T3_SLIP_CTRLS;
        static string[,] T4E_SLIP_CTRLS;
        static string[,] T4RSP_SLIP_CTRLS;
        static string[,] T4RIF_SLIP_CTRLS;
        static string[,] T4AP_SLIP_CTRLS;
        static string[,] T4AOAS_SLIP_CTRLS;
        static string[,] T5007_SLIP_CTRLS;
        static string[,] T5008_SLIP_CTRLS;
        static string[,] T5013_SLIP_CTRLS;
        static string[,] T2202A_SLIP_CTRLS;
        static string[,] RC62_SLIP_CTRLS;
        static string[,] RL1_SLIP_CTRLS;
        static string[,] T4PS_SLIP_CTRLS;
        static string[,] T4F_SLIP_CTRLS;
        /// <summary>
        /// The sub-forms a slip row opens (TSlipMoreInfo): T4A box 28 and RL-1 box O.
        /// </summary>
        internal static string[,] T4A28DEF;
        internal static string[,] RL1ODEF;

        /// <summary>
        /// Only stores its arguments and draws nothing. A slip appears in the host only after one
        /// of the Show_ methods is called.
        /// </summary>
        public TSlipManager(TaxEngineManager taxEngine, Control parent)
        {
            taxEngineManager = taxEngine;
            this.parent = parent;
        }

        /// <summary>
        /// Shows the slip control for one slip definition in the host control; clear first
        /// removes what the host shows. A slip whose definition is null (see above) shows nothing.
        /// </summary>
        void Show(string[,] slipCtrls, bool clear)
        {
            // The null check comes before the clear, so asking for a slip with no table keeps
            // whatever the host already shows, even when clear is true.
            if (slipCtrls == null) return;
            // Controls.Clear removes the host's children without disposing them. With clear set to
            // false, the new slip is added alongside the existing ones, and since every slip sits
            // at the same origin, they overlap.
            if (clear) parent.Controls.Clear();
            // The control goes at the host's top-left corner and gets the host's current height
            // and the language flag as it stands at this call. A slip built before a later
            // IsFrench change was given the old value.
            t4SlipCtrl = new TSlipCtrl(taxEngineManager, slipCtrls, new Point(0, 0), parent.Height, TSlipCtrl.ISFRENCH);
            // Adding the control to the host's collection makes it visible. The field above then
            // refers to this newest control only.
            parent.Controls.Add(t4SlipCtrl);
        }

        /// <summary>
        /// The slips' language, which the slip controls keep in TSlipCtrl.ISFRENCH.
        /// </summary>
        public bool IsFrench
        {
            // The value is static, so setting it through any TSlipManager changes the language for
            // slips every manager shows afterwards, not just this instance's.
            get { return TSlipCtrl.ISFRENCH; }
            set { TSlipCtrl.ISFRENCH = value; }
        }

        /// <summary>
        /// Each Show_ method forwards its own table to Show. For example, Show_T4(true) clears the
        /// host and shows T4_SLIP_CTRLS, a 22-by-7 table: one header row followed by 21 box rows.
        /// </summary>
        public void Show_T4(bool clear) { Show(T4_SLIP_CTRLS, clear); }
        public void Show_T4A(bool clear) { Show(T4A_SLIP_CTRLS, clear); }
        public void Show_T4E(bool clear) { Show(T4E_SLIP_CTRLS, clear); }
        public void Show_T4F(bool clear) { Show(T4F_SLIP_CTRLS, clear); }
        public void Show_T4RSP(bool clear) { Show(T4RSP_SLIP_CTRLS, clear); }
        public void Show_T4RIF(bool clear) { Show(T4RIF_SLIP_CTRLS, clear); }
        public void Show_T4PS(bool clear) { Show(T4PS_SLIP_CTRLS, clear); }
        public void Show_T4AOAS(bool clear) { Show(T4AOAS_SLIP_CTRLS, clear); }
        public void Show_T4AP(bool clear) { Show(T4AP_SLIP_CTRLS, clear); }
        public void Show_T5(bool clear) { Show(T5_SLIP_CTRLS, clear); }
        public void Show_T5007(bool clear) { Show(T5007_SLIP_CTRLS, clear); }
        public void Show_T3(bool clear) { Show(T3_SLIP_CTRLS, clear); }
        public void Show_RC62(bool clear) { Show(RC62_SLIP_CTRLS, clear); }
        public void Show_T5013(bool clear) { Show(T5013_SLIP_CTRLS, clear); }
        public void Show_RL1(bool clear) { Show(RL1_SLIP_CTRLS, clear); }
    }
}
