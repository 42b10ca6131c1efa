/*
 * Sets up a wizard form. It sets its initial flags, attaches key-press and text-change handlers to
 * the name and number boxes, and attaches SaveData to the form's Closing event. It then embeds an
 * RRSP page and a child-care page, both built on the shared TaxEngineManager. The Finish button
 * starts disabled, and for an existing return some combo boxes are locked. Two read-only
 * properties expose the refresh and cancel flags, static arrays hold resource strings for tables
 * and pages, and Dispose releases the designer components.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
	//The Tax Wizard is used to enter personal information, child information, disability info, and rent information.
	public partial class TaxWizard : System.Windows.Forms.Form
	{
		#region Constructor

		//The TaxWizard constructor takes a TaxEngineManager, and a boolean. The boolean
		//is used to determine whether we are creating a new return, ie, we're opening
		//up a new tax form, or we're doing the initial opening up of a tax form.
		public TaxWizard(TaxEngineManager taxEngine,  bool newRet)
		{
			// InitializeComponent has to run first because it creates every control used below.
			// Touching textBox1–5, the combo boxes or wizardControl1 before it would throw a
			// NullReferenceException.
			InitializeComponent();

			wizardControl1.TabControl.BackColor = SystemColors.Control;
			this.requiresRefresh = false;
			this.spouseReturnActivated = false;
			this.newReturn = newRet;
			textBox4.TextChanged += new EventHandler(textBox_TextChanged);
			textBox5.TextChanged += new EventHandler(textBox_TextChanged);
			// Closing takes a CancelEventHandler, so SaveData runs whenever the form closes and
			// gets CancelEventArgs, which lets it stop the close.
			this.Closing += new System.ComponentModel.CancelEventHandler(SaveData);
			// The three number boxes share one SinBox_KeyPress handler instance; the last two also
			// get textBox_TextChanged above.
			System.Windows.Forms.KeyPressEventHandler sinKeyPressHandler = new System.Windows.Forms.KeyPressEventHandler(SinBox_KeyPress);
			textBox3.KeyPress += sinKeyPressHandler;
			textBox4.KeyPress += sinKeyPressHandler;
			textBox5.KeyPress += sinKeyPressHandler;
			System.Windows.Forms.KeyPressEventHandler nameKeyPressHandler = new System.Windows.Forms.KeyPressEventHandler(NameBox_KeyPress);
			textBox1.KeyPress += nameKeyPressHandler;
			textBox2.KeyPress += nameKeyPressHandler;

			// The field is assigned before the two pages are built because they are passed
			// this.taxEngineManager, not the parameter.
			this.taxEngineManager = taxEngine;

			// Adding the page to wizardPage4's Controls shows it when the wizard reaches that page
			// and ties its disposal to the form.
			RRSPForm rrsFormPage = new RRSPForm(this.taxEngineManager);
			wizardPage4.Controls.Add(rrsFormPage);

			ChildCare childCareFormPage;

			childCareFormPage = new ChildCare(this.taxEngineManager);
			wizardPage5.Controls.Add(childCareFormPage);

			// Finish starts disabled, and nothing in this constructor turns it on.
			wizardControl1.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.No;
			this.cancelPressed = false;

			// For an existing return (newRet false), comboBox5 is locked. If the returns are also
			// linked, comboBox1 and comboBox6 are locked too. For a new return, all three keep
			// their designer state.
			if (!newRet)
			{
				comboBox5.Enabled = false;
				if (taxEngineManager.IsLinkedReturns)
				{
					comboBox1.Enabled = false;
					comboBox6.Enabled = false;
				}
			}

		}
		#endregion

		#region "Property"
		/// <summary>
		/// The constructor sets this to false, so it reports true only after other code sets
		/// requiresRefresh.
		/// </summary>
		public bool RequiresRefresh
		{
			get
			{
				return requiresRefresh;
			}
		}
        /// <summary>
        /// The constructor sets this to false, so it reports true only after other code sets
        /// cancelPressed.
        /// </summary>
        public bool CancelPressed
		{
			get
			{
				return cancelPressed;
			}
		}
		#endregion

		#region Hard-coded Arrays
		internal static object[] HASH_PERSONALDETAILSTABLE = new object[]{Strings.Strings1.USEBUSINESSDATA_TABLET1, Strings.Strings1.LASTNAME_TABLET5, Strings.Strings1.ADDRESS_TABLET20, Strings.Strings1.CITY_TABLET35, Strings.Strings1.PROVINCE_TABLET50, Strings.Strings1.HOMETELNUM_TABLET65, Strings.Strings1.WORKTELNUM_TABLET80, Strings.Strings1.RETURNTYPE_TABLET95, Strings.Strings1.GSTCRARM_TABLET110, Strings.Strings1.CHILDREN_TABLET125, Strings.Strings1.MARITALSTATUS_TABLET140, Strings.Strings1.RRSPINSTALL_TABLET155};
		internal static object[] HASH_RENTPAGE = new object[]{Strings.Strings1.PAIDRENT_TABLET337, Strings.Strings1.PAIDPROPTAX_TABLET353, Strings.Strings1.LANDLORDSIN_TABLET368, Strings.Strings1.APARTMENTNUM_TABLET377, Strings.Strings1.HOUSENUM_TABLET388, Strings.Strings1.LOTNUM_TABLET395, Strings.Strings1.STREET_TABLET404, Strings.Strings1.BIIA_TABLET419, Strings.Strings1.MTYPE_TABLET428, Strings.Strings1.RECEIVEDRENTUBC_TABLET447, Strings.Strings1.CHANGEADDRESS_TABLET462, Strings.Strings1.DATEOFMOVE_TABLET479};
        /// <summary>
        /// Both child-care arrays have 13 entries. The first keeps SCHOLARSHIPLEVY as its third
        /// entry, and the second drops it and adds SUPPORTCHEQUE before the child name entries.
        /// Positions after the second entry therefore differ between the two arrays.
        /// </summary>
        private static object[] HASH_CHILDCAREIDPROV = new object[]{Strings.Strings1.CHILDID_TABLET496, Strings.Strings1.CHILDCAREEXPENDITURE_TABLET509, Strings.Strings1.SCHOLARSHIPLEVY_TABLET521, Strings.Strings1.COMMENTS_TABLE63, Strings.Strings1.CONTROLLABLEINCOMEITEMS_TABLET52, Strings.Strings1.DISABILITYTAXCREDIT_TABLED93, Strings.Strings1.DISABILITYSUPPORT_TABLED108, Strings.Strings1.REMOVERRSPROF_TABLET528, Strings.Strings1.MEDICALEXPENSES_TABLET543, Strings.Strings1.INCOMERECEIVEDONBEHALFOFCHILDREN_TABLET55, Strings.Strings1.SURVIVORS_BELA_MENSET123, Strings.Strings1.CHILDFIRSTNAME_TABLET558, Strings.Strings1.CHILDSLASTNAME_TABLET573};
        private static object[] HASH_CHILDCAREIDNOPROV = new object[]{Strings.Strings1.CHILDID_TABLET496, Strings.Strings1.CHILDCAREEXPENDITURE_TABLET509, Strings.Strings1.COMMENTS_TABLE63, Strings.Strings1.CONTROLLABLEINCOMEITEMS_TABLET52, Strings.Strings1.DISABILITYTAXCREDIT_TABLED93, Strings.Strings1.DISABILITYSUPPORT_TABLED108, Strings.Strings1.REMOVERRSPROF_TABLET528, Strings.Strings1.MEDICALEXPENSES_TABLET543, Strings.Strings1.INCOMERECEIVEDONBEHALFOFCHILDREN_TABLET55, Strings.Strings1.SURVIVORS_BELA_MENSET123, Strings.Strings1.SUPPORTCHEQUE_TABLET58, Strings.Strings1.CHILDFIRSTNAME_TABLET558, Strings.Strings1.CHILDSLASTNAME_TABLET573};

		//These are strings used to display on CreditAmtTable
		private static string[] ONCREDITAMTTABLE = new string[]{Strings.Strings1.ONCREDITAMTTABLE1_TABLE1, Strings.Strings1.ONCREDITAMTTABLE2_TABLE1, string.Concat(Strings.Strings1.ONCREDITAMTTABLE3_TABLE1 , TaxEngineManager.TAX_YEARST, Strings.Strings1.ONCREDITAMTTABLE4_TABLET44), Strings.Strings1.ONCREDITAMTTABLE5_TABLET53};
		/// <summary>
		/// Both credit-amount arrays have four entries and splice TaxEngineManager.TAX_YEARST into
		/// the third. That text is built once, when the type is initialized.
		/// </summary>
		private static string[] ONCREDITAMTTABLEBC = new string[]{Strings.Strings1.ONCREDITAMTTABLEBC1_TABLET100, Strings.Strings1.ONCREDITAMTTABLEBC2_TABLET53, string.Concat(Strings.Strings1.ONCREDITAMTTABLEBC3_TABLET100,  TaxEngineManager.TAX_YEARST, Strings.Strings1.ONCREDITAMTTABLEBC4_TABLET100), Strings.Strings1.ONCREDITAMTTABLEBC5_TABLET100};

		//These are different pages within Personal Info Page of the wizard
		private static object[] PERSONALMAINPAGE = new object[]{Strings.Strings1.PERSONALMAINPAGE1_TABLET6, Strings.Strings1.PERSONALMAINPAGE2_TABLET6, Strings.Strings1.PERSONALMAINPAGE3_TABLET7, Strings.Strings1.PERSONALMAINPAGE4_TABLET7, Strings.Strings1.PERSONALMAINPAGE5_TABLET7, Strings.Strings1.PERSONALMAINPAGE6_TABLET8};
		/// <summary>
		/// Six empty strings, one for each entry of PERSONALMAINPAGE at the same position.
		/// </summary>
		private static object[] PERSONALDETAILPAGE = new object[]{"", "", "", "", "", ""};

		private static System.Drawing.Color HIGHLIGHTCOLOR = System.Drawing.Color.LightSkyBlue;
		private static System.Drawing.Color WINDOWCOLOR = System.Drawing.SystemColors.Window;
		#endregion

        /// <summary>
        /// Components are disposed only when disposing is true, meaning a call from Dispose() and
        /// not from the finalizer. base.Dispose is called in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
	}
}
