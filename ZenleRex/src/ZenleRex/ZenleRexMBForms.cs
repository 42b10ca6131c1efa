/*
 * Supplies a provincial form set to the ZenleRexProvForms base through a static table of
 * ZenleRexForm entries and a computed print list. The constructor only forwards its arguments to
 * the base. AllForms exposes the table, while PrintForms builds an ordered list of form names.
 * That list always begins with s1Form and an empty name, and then adds each schedule only when
 * PrintAll is set or when one of its fields, read through GetValue, is nonzero.
 */
using System.Windows.Forms;
using MagicLocalLibrary;
using System.Collections.Specialized;

using TaxFormGraphics;
using Crownwood.Magic.Controls;

namespace ZenleRex
{
	/// <summary>
	/// Summary description for Provincial Forms.
	/// </summary>
	public class ZenleRexMBForms : ZenleRexProvForms
	{
		public ZenleRexMBForms(TaxEngine.TaxEngineManager taxEngine,
								TabGroupLeaf tabG,
								int		deviceWidth,
								int		deviceHeight):
                                   base(taxEngine, tabG, deviceWidth, deviceHeight)
		{
		}

        /// <summary>
        /// The three page IDs of the first schedule; s1bEnIds plays the same role for the unnamed
        /// entry that follows it in the table.
        /// </summary>
        private static string[] s1EnIds = new string[] { "MB-S1-1", "MB-S1-2", "MB-S1-3" };
        private static string[] s1bEnIds = new string[] { "MB-S1B-1", "MB-S1B-2", "MB-S1B-3" };

        /// <summary>
        /// Names and files of the schedules, after the pattern of the other provinces (S2PE, "PE-S2").
        /// </summary>
        private const string s1Form = "S1MB", s2Form = "S2MB", s7Form = "S7MB", s9Form = "S9MB";
        private const string s10Form = "S10MB", s11Form = "S11MB", s12Form = "S12MB", wrkForm = "WRKMB";
        private const string s2EnIds = "MB-S2", s7EnIds = "MB-S7", s9EnIds = "MB-S9", s10EnIds = "MB-S10", s11EnIds = "MB-S11";
        private static string[] s12EnIds = new string[] { "MB-S12-1", "MB-S12-2", "MB-S12-3" };
        private static string[] wrkEnIds = new string[] { "MB-WRK-1", "MB-WRK-2", "MB-WRK-3" };
        /// <summary>
        /// Both indices are -1, the same value passed literally for the two schedule 1 entries, and
        /// they are handed to the ZenleRexForm overload that takes an int.
        /// </summary>
        private const int Schedule12Index = -1, AccountantCopyIndex = -1;
        private const string s1Enlabel = "Schedule 1 / annexe 1", s1Frlabel = "Schedule 1 / annexe 1";

        /// <summary>
        /// The second entry has an empty file name and empty labels, matching the empty string that
        /// PrintForms adds after s1Form; the final flag is true for schedules 2, 11, 10, 7, 9 and
        /// 12 and false for S1, its blank companion and WRK.
        /// </summary>
        private static ZenleRexForm[] provincialForms = new ZenleRexForm[]
        {
            new ZenleRexForm(s1Form, -1, s1EnIds, s1Enlabel, s1Frlabel, false),
            new ZenleRexForm("", -1, s1bEnIds, "", "", false),
            new ZenleRexForm(s2Form, s2EnIds, s2Enlabel, s2Frlabel, true),  // provincial    schedule
            new ZenleRexForm(s11Form, s11EnIds, s11Enlabel, s11Frlabel, true),    // provincial    schedule
            new ZenleRexForm(s10Form, s10EnIds, "Schedule 10 / annexe 10", "Schedule 10 / annexe 10", true),
            new ZenleRexForm(s7Form, s7EnIds, "Schedule 7 / annexe 7", "Schedule 7 / annexe 7", true),
            new ZenleRexForm(s9Form, s9EnIds, "Schedule 9 / annexe 9", "Schedule 9 / annexe 9", true),
            new ZenleRexForm(s12Form, Schedule12Index, s12EnIds, "Schedule 12 / annexe 12", "Schedule 12 / annexe 12", true),
            new ZenleRexForm(wrkForm, AccountantCopyIndex, wrkEnIds, wrkEnLabel, wrkFrLabel, false)
        };

        /// <summary>
        /// Returns the shared static array itself, so any change a caller makes to its elements is
        /// seen by every instance.
        /// </summary>
        public override ZenleRexForm[] AllForms
        {
            get
            {
                return provincialForms;
            }
        }

        // This property returns the tax forms to be printed in order 
        public override StringCollection PrintForms
        {
            get
            {
                // A new collection is built on each get, so every caller receives its own list.
                StringCollection strForms = new StringCollection();

                int   formIndex;

                formIndex = strForms.Add(s1Form);
                formIndex = strForms.Add("");

                // For example, tab15210 = 0 and tab15407 = 250 is enough to add S2.
                if (PrintAll || GetValue(s2Form, "tab15210") != 0 ||
                    GetValue(s2Form, "tab15407") != 0)
                {
                    formIndex = strForms.Add(s2Form);
                }

                // S11 is added if any one of the five boxes is nonzero.
                if (PrintAll || GetValue(s11Form, "box_704") != 0 || GetValue(s11Form, "box_558") != 0 || GetValue(s11Form, "box_886") != 0 ||
                    GetValue(s11Form, "box_889") != 0 || GetValue(s11Form, "box_840") != 0)
                {
                    formIndex = strForms.Add(s11Form);
                }

               // With PrintAll, schedules 7, 9, 10 and 12 are appended in that fixed order and the
               // method returns early, so the value tests below are skipped; wrkForm is never
               // added on either path.
               if (PrintAll)
               {
                    formIndex = strForms.Add(s7Form);
                    formIndex = strForms.Add(s9Form);
                    formIndex = strForms.Add(s10Form);
                    formIndex = strForms.Add(s12Form);
                    return strForms;				// print all forms available in project
               }

                // Print Schedule 7 only when the values are used...
                if (GetValue(s7Form, "tab1569") != 0 || GetValue(s7Form, "tab1257") != 0)
                    formIndex = strForms.Add(s7Form);

                // Print Schedule 9 only when the values are used...
                if (GetValue(s9Form, "tab6000") != 0 || GetValue(s9Form, "tab6010") != 0)
                    formIndex = strForms.Add(s9Form);

                // Print Schedule 10 only when the values are used...
                if (GetValue(s10Form, "tab1580") != 0 || GetValue(s10Form, "tab1569") != 0)
                    formIndex = strForms.Add(s10Form);

                // Print Schedule 12 only when the values are used...
                if (GetValue(s12Form, "tab15407") != 0 || GetValue(s12Form, "") != 0 || GetValue(s12Form, "") != 0 || GetValue(s12Form, "") != 0)
                    formIndex = strForms.Add(s12Form);

                // Without PrintAll the list is S1, the blank entry, then only the schedules whose
                // tests pass, in the order 2, 11, 7, 9, 10, 12; if only tab6010 on S9 is nonzero,
                // the result is S1, "", S9.
                return strForms;
            }
        }
	}
}
