/*
 * Defines a sealed partial Windows Forms dialog built around a Crownwood Magic WizardControl, with
 * its pages and input controls held as fields. The constructor calls IO, drops page AN when TUB.BB
 * equals IUB.X, wires shared key-press and text-change handlers to several text boxes, adds fresh
 * PE and YF controls to pages ND and OD, and disables the Finish button. Its bool argument is kept
 * in WB; when it is false, FK is disabled, and JI and LE are also disabled if FO.VB is true.
 * Static arrays A through H are filled from global::A.IK.B calls, with G and H also splicing in
 * ZUB.C. Callers read TB and UB through GO and HO, and Dispose releases JB.
 */
namespace A {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Windows.Forms;

    public sealed partial class UG : Form {
        /// <summary>
        /// K is the wizard control that owns the page list. The constructor removes AN from
        /// K.WizardPages and sets K's Finish button state, so K must already be assigned before
        /// those lines run.
        /// </summary>
        private Crownwood.Magic.Controls.WizardControl K;
        private Crownwood.Magic.Controls.WizardPage L;
        private Crownwood.Magic.Controls.WizardPage M;
        private Crownwood.Magic.Controls.WizardPage N;
        private Crownwood.Magic.Controls.WizardPage O;
        private Crownwood.Magic.Controls.WizardPage P;
        private Crownwood.Magic.Controls.WizardPage Q;
        private Label R;
        private Label S;
        private Label T;
        private Label U;
        private GroupBox V;
        private TextBox W;
        private TextBox X;
        private Label Y;
        private Label Z;
        private GroupBox AB;
        private Label BB;
        private GroupBox CB;
        private Label DB;
        private TextBox EB;
        private Label FB;
        private ComboBox GB;
        private Label HB;
        private Label IB;
        /// <summary>
        /// JB is the one field Dispose releases by name, and it does so only when disposing is true
        /// and JB is not null.
        /// </summary>
        private Container JB;
        private Panel KB;
        private TextBox LB;
        private Label MB;
        private TextBox NB;
        private TextBox OB;
        private Label PB;
        /// <summary>
        /// QB, RB and SB are not set in the constructor, so they start as null, null and 0.
        /// </summary>
        private string QB;
        private string RB;
        private int SB;
        /// <summary>
        /// TB, UB and VB are all set false in the constructor. Callers read TB through GO and UB
        /// through HO; VB is not exposed by either property.
        /// </summary>
        private bool TB;
        private bool UB;
        private bool VB;
        /// <summary>
        /// WB keeps the constructor's bool argument for the life of the form.
        /// </summary>
        private bool WB;
        /// <summary>
        /// PJ here is a type name. Type-name lookup ignores the GroupBox field that is also called
        /// PJ, so XB is not a GroupBox.
        /// </summary>
        private PJ XB;
        private Crownwood.Magic.Controls.WizardPage YB;
        private GroupBox ZB;
        private TextBox AC;
        private Label BC;
        private TextBox CC;
        private Label DC;
        private ComboBox EC;
        private Label FC;
        private Label GC;
        private GroupBox HC;
        private Label IC;
        private Label JC;
        private ComboBox KC;
        private Label LC;
        private ComboBox MC;
        private Label NC;
        private GroupBox OC;
        private Label PC;
        private Label QC;
        private Label RC;
        private GroupBox SC;
        private Label TC;
        private TextBox UC;
        private Label VC;
        private CheckBox WC;
        private GroupBox XC;
        private ComboBox YC;
        private ComboBox ZC;
        private TextBox AD;
        private GroupBox BD;
        private TextBox CD;
        private GroupBox DD;
        private TextBox ED;
        private TextBox FD;
        private TextBox GD;
        private Label HD;
        private Label ID;
        private Label JD;
        private Label KD;
        private Crownwood.Magic.Controls.WizardPage LD;
        private Crownwood.Magic.Controls.WizardPage MD;
        private Crownwood.Magic.Controls.WizardPage ND;
        private Crownwood.Magic.Controls.WizardPage OD;
        private Label PD;
        private GroupBox QD;
        private Label RD;
        private RadioButton SD;
        private RadioButton TD;
        private GroupBox UD;
        private RadioButton VD;
        private RadioButton WD;
        private Label XD;
        private GroupBox YD;
        private RadioButton ZD;
        private RadioButton AE;
        private Label BE;
        private GroupBox CE;
        private GroupBox DE;
        private Label EE;
        private CheckBox FE;
        private CheckBox GE;
        private Label HE;
        private CheckBox IE;
        private Label JE;
        private Label KE;
        private ComboBox LE;
        private TextBox ME;
        private TextBox NE;
        private TextBox OE;
        private TextBox PE;
        private TextBox QE;
        private TextBox RE;
        private TextBox SE;
        private Label TE;
        private TextBox UE;
        private Label VE;
        private GroupBox WE;
        private Label XE;
        private Label YE;
        private Label ZE;
        private Label AF;
        private Label BF;
        private Label CF;
        private Label DF;
        private Label EF;
        private Label FF;
        private Label GF;
        private Label HF;
        private Label IF;
        private Label JF;
        private Crownwood.Magic.Controls.WizardPage KF;
        private Crownwood.Magic.Controls.WizardPage LF;
        private Crownwood.Magic.Controls.WizardPage MF;
        private Crownwood.Magic.Controls.WizardPage NF;
        private Crownwood.Magic.Controls.WizardPage OF;
        private Crownwood.Magic.Controls.WizardPage PF;
        private Crownwood.Magic.Controls.WizardPage QF;
        private Crownwood.Magic.Controls.WizardPage RF;
        private Crownwood.Magic.Controls.WizardPage SF;
        private Panel TF;
        private Panel UF;
        private Panel VF;
        private Panel WF;
        private Panel XF;
        private Panel YF;
        private Panel ZF;
        private Crownwood.Magic.Controls.WizardPage AG;
        private CheckBox BG;
        private Label CG;
        private Label DG;
        private GroupBox EG;
        private TextBox FG;
        private Label GG;
        private Label HG;
        private Label IG;
        private PictureBox JG;
        private TextBox KG;
        private TextBox LG;
        private ComboBox MG;
        private Label NG;
        private Label OG;
        private Label PG;
        private RadioButton QG;
        private RadioButton an;
        private Label ao;
        private TextBox ap;
        private Label aq;
        private TextBox VG;
        private CheckBox WG;
        private Label XG;
        private Crownwood.Magic.Controls.WizardPage YG;
        private Crownwood.Magic.Controls.WizardPage ZG;
        private Panel AH;
        private GroupBox BH;
        private TextBox CH;
        private Label DH;
        private TextBox EH;
        private Label FH;
        private Crownwood.Magic.Controls.WizardPage GH;
        private GroupBox HH;
        private Label IH;
        private CheckBox JH;
        private CheckBox KH;
        private Label LH;
        private CheckBox MH;
        private Label NH;
        private Label OH;
        private Crownwood.Magic.Controls.WizardPage PH;
        private GroupBox QH;
        private RadioButton RH;
        private RadioButton SH;
        private Label TH;
        private Label UH;
        private Label VH;
        private Label WH;
        private Label XH;
        private PictureBox YH;
        private Panel ZH;
        private GroupBox AI;
        private CheckBox BI;
        private Label CI;
        private GroupBox DI;
        private GroupBox EI;
        private Label FI;
        private GroupBox GI;
        private CheckBox HI;
        private Label II;
        private ComboBox JI;
        private Label KI;
        private Label LI;
        private ComboBox MI;
        private Label NI;
        private Label OI;
        private CheckBox PI;
        private Label QI;
        private Crownwood.Magic.Controls.WizardPage RI;
        private GroupBox SI;
        private GroupBox TI;
        private CheckBox UI;
        private Label VI;
        private GroupBox WI;
        private ComboBox XI;
        private ComboBox YI;
        private Label ZI;
        private TextBox AJ;
        private Label BJ;
        private Label CJ;
        private GroupBox DJ;
        private TextBox EJ;
        private TextBox FJ;
        private Label GJ;
        private TextBox HJ;
        private Label IJ;
        private GroupBox JJ;
        private TextBox KJ;
        private Label LJ;
        private Label MJ;
        private TextBox NJ;
        private Crownwood.Magic.Controls.WizardPage OJ;
        private GroupBox PJ;
        private Label QJ;
        private Label RJ;
        private Label SJ;
        private Label TJ;
        private Label UJ;
        private Crownwood.Magic.Controls.WizardPage VJ;
        private GroupBox WJ;
        private Label XJ;
        private Label YJ;
        private Label ZJ;
        private Label AK;
        private Label BK;
        private Label CK;
        private PictureBox DK;
        private Label EK;
        private Button FK;
        private OpenFileDialog GK;
        private GroupBox HK;
        private Label IK;
        private TextBox JK;
        private TextBox KK;
        private Label LK;
        private Label MK;
        private Crownwood.Magic.Controls.WizardPage NK;
        private Crownwood.Magic.Controls.WizardPage OK;
        private Label PK;
        private Crownwood.Magic.Controls.WizardPage QK;
        private CheckBox RK;
        private Label SK;
        private Label TK;
        private Label UK;
        private Label VK;
        private RadioButton WK;
        private RadioButton XK;
        private Label YK;
        private Label ZK;
        private GroupBox AL;
        private Crownwood.Magic.Controls.WizardPage BL;
        private Panel CL;
        private TextBox DL;
        private TextBox EL;
        private Label FL;
        private Label GL;
        private CheckedListBox HL;
        private TabControl IL;
        private TabPage JL;
        private TabPage KL;
        private CheckedListBox LL;
        private Crownwood.Magic.Controls.WizardPage ML;
        private Crownwood.Magic.Controls.WizardPage NL;
        private Crownwood.Magic.Controls.WizardPage OL;
        private Panel PL;
        private Panel QL;
        private Panel RL;
        private Crownwood.Magic.Controls.WizardPage SL;
        private Panel TL;
        private GroupBox UL;
        private TextBox VL;
        private Label WL;
        private TextBox XL;
        private Label YL;
        private GroupBox ZL;
        private Label AM;
        private Label BM;
        private Crownwood.Magic.Controls.WizardPage CM;
        private GroupBox DM;
        private GroupBox EM;
        private GroupBox FM;
        private Label GM;
        private DateTimePicker HM;
        private CheckBox IM;
        private DateTimePicker JM;
        private DateTimePicker KM;
        private CheckBox LM;
        private CheckBox MM;
        private Label NM;
        private CheckBox OM;
        private DateTimePicker PM;
        private TextBox QM;
        private Label RM;
        private TextBox SM;
        private Label TM;
        private Label UM;
        private PictureBox VM;
        private Label WM;
        private PictureBox XM;
        private Label YM;
        private PictureBox ZM;
        private Crownwood.Magic.Controls.WizardPage AN;
        private GroupBox BN;
        private CheckBox CN;
        private CheckBox DN;
        private CheckBox EN;
        private CheckBox FN;
        private GroupBox GN;
        private CheckBox HN;
        private CheckBox IN;
        private CheckBox JN;
        private GroupBox KN;
        private CheckBox LN;
        private CheckBox MN;
        private CheckBox NN;
        private RadioButton ON;
        private GroupBox PN;
        private Label QN;
        private DateTimePicker RN;
        private TextBox SN;
        private Label TN;
        private GroupBox UN;
        private Panel VN;
        private Label WN;
        private PictureBox XN;
        /// <summary>
        /// As with XB, VC here names a type, not the Label field VC, because a type position only
        /// looks up types.
        /// </summary>
        private VC YN;
        private Label ZN;
        private TextBox AO;
        private Panel BO;
        /// <summary>
        /// CO, DO and EO are not touched by the constructor, so they start false.
        /// </summary>
        private bool CO;
        private bool DO;
        private bool EO;

        /// <summary>
        /// The parameter A shadows the static field A, so every use of A inside this constructor
        /// reads the bool. Passing false turns off FK and may also turn off JI and LE; passing true
        /// leaves their enabled state untouched here.
        /// </summary>
        public UG(bool A) {
            // IO must run first. Every following line dereferences fields such as K, AN, NB and
            // FK, and any of them still null would throw NullReferenceException.
            IO();

            // When TUB.BB equals IUB.X, this instance's wizard loses page AN, so the user steps
            // through one page fewer. The check runs once, at construction.
            if(TUB.BB == IUB.X) {
                K.WizardPages.Remove(AN);
            }

            K.TabControl.BackColor = SystemColors.Control;
            // TB and VB start false here. UB is set false further down, after the pages are added.
            // Both assignments finish before the constructor returns, so GO and HO read false for
            // a new form.
            TB = false;
            VB = false;
            WB = A;
            // NB and OB share one TextChanged handler, so OnFieldChanged runs on an edit to either box and
            // must not assume which one sent it.
            NB.TextChanged += new EventHandler(OnFieldChanged);
            OB.TextChanged += new EventHandler(OnFieldChanged);
            // Form.Closing passes CancelEventArgs, so BS can keep the dialog open by setting
            // Cancel.
            Closing += new CancelEventHandler(BS);
            // LB, NB and OB share one KeyPress handler. KeyPress fires before the key changes the
            // text, so if the handler marks the event handled, the key is dropped and NB's or OB's
            // TextChanged does not fire for it.
            KeyPressEventHandler e = new KeyPressEventHandler(OnSsnKeyPress);
            LB.KeyPress += e;
            NB.KeyPress += e;
            OB.KeyPress += e;
            // "as" is a C# keyword, so the local needs the @ prefix. W and X share handler OnFieldKeyPress,
            // which checks keystrokes separately from the OnSsnKeyPress group.
            KeyPressEventHandler @as = new KeyPressEventHandler(OnFieldKeyPress);
            W.KeyPress += @as;
            X.KeyPress += @as;
            // PE and YF in these object creations are types, not the TextBox field PE or the Panel
            // field YF. Each form builds its own new instance of each and places them on pages ND
            // and OD.
            ND.Controls.Add(new PE());
            OD.Controls.Add(new YF());
            // The Finish button starts disabled when the form opens.
            K.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            UB = false;

            // Only a false argument changes anything here: FK is disabled, and JI and LE are
            // disabled too when FO.VB is true. Because FO reads TUB.RB on each access, this check
            // sees whatever object TUB.RB holds at construction time.
            if(A == false) {
                FK.Enabled = false;

                if(FO.VB == true) {
                    JI.Enabled = false;
                    LE.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Inside UG the simple name A resolves to this static field, or to the bool parameter
        /// inside the constructor. The initializers therefore use global::A to reach namespace A
        /// and its IK type. A holds twelve entries from ascending keys 192512 through 192655, and
        /// it is internal, so other code in the assembly can read it.
        /// </summary>
        internal static object[] A =
            new object[] {
                            global::A.IK.B(192512),
                            global::A.IK.B(192527),
                            global::A.IK.B(192544),
                            global::A.IK.B(192555),
                            global::A.IK.B(192566),
                            global::A.IK.B(192573),
                            global::A.IK.B(192582),
                            global::A.IK.B(192591),
                            global::A.IK.B(192604),
                            global::A.IK.B(192623),
                            global::A.IK.B(192638),
                            global::A.IK.B(192655)
                        };

        /// <summary>
        /// B is also internal with twelve entries. Its keys continue upward from where A's end,
        /// running from 192672 to 192813.
        /// </summary>
        internal static object[] B =
            new object[] {
                            global::A.IK.B(192672),
                            global::A.IK.B(192687),
                            global::A.IK.B(192702),
                            global::A.IK.B(192711),
                            global::A.IK.B(192722),
                            global::A.IK.B(192729),
                            global::A.IK.B(192738),
                            global::A.IK.B(192753),
                            global::A.IK.B(192762),
                            global::A.IK.B(192781),
                            global::A.IK.B(192796),
                            global::A.IK.B(192813)
                        };

        /// <summary>
        /// C and D are private with thirteen entries each. They share seven keys: 63614, 64014,
        /// 64161, 32598, 64001, 64031 and 64150. Only 63614 (first) and 64150 (last) sit at the
        /// same position in both arrays; the others are shifted, for example 64014 is third in C
        /// but fourth in D.
        /// </summary>
        private static object[] C =
            new object[] {
                            global::A.IK.B(63614),
                            global::A.IK.B(63629),
                            global::A.IK.B(64014),
                            global::A.IK.B(63939),
                            global::A.IK.B(63703),
                            global::A.IK.B(63885),
                            global::A.IK.B(64056),
                            global::A.IK.B(64161),
                            global::A.IK.B(32598),
                            global::A.IK.B(63801),
                            global::A.IK.B(64001),
                            global::A.IK.B(64031),
                            global::A.IK.B(64150)
                        };

        private static object[] D =
            new object[] {
                            global::A.IK.B(63614),
                            global::A.IK.B(63662),
                            global::A.IK.B(63842),
                            global::A.IK.B(64014),
                            global::A.IK.B(63966),
                            global::A.IK.B(63908),
                            global::A.IK.B(64161),
                            global::A.IK.B(32598),
                            global::A.IK.B(64001),
                            global::A.IK.B(64031),
                            global::A.IK.B(63754),
                            global::A.IK.B(64099),
                            global::A.IK.B(64150)
                        };

        /// <summary>
        /// E and F hold six entries each. Unlike A and B they are private, so only UG's own code
        /// can read them.
        /// </summary>
        private static object[] E =
            new object[] {
                            global::A.IK.B(192830),
                            global::A.IK.B(192845),
                            global::A.IK.B(192880),
                            global::A.IK.B(192895),
                            global::A.IK.B(192912),
                            global::A.IK.B(192931)
                        };

        private static object[] F =
            new object[] {
                            global::A.IK.B(192944),
                            global::A.IK.B(192961),
                            global::A.IK.B(192994),
                            global::A.IK.B(193019),
                            global::A.IK.B(193040),
                            global::A.IK.B(193059)
                        };

        /// <summary>
        /// G and H are four-element string arrays whose third element joins two IK.B results around
        /// ZUB.C. Static initializers run once, when the type initializes, so ZUB.C is read a
        /// single time and later changes to it do not reach G or H.
        /// </summary>
        private static string[] G = new string[] {global::A.IK.B(193082), global::A.IK.B(193187), global::A.IK.B(193280) + ZUB.C + global::A.IK.B(193359), global::A.IK.B(193428)};
        private static string[] H = new string[] {global::A.IK.B(193578), global::A.IK.B(193728), global::A.IK.B(193872) + ZUB.C + global::A.IK.B(193941), global::A.IK.B(194095)};
        private static Color I = Color.LightSkyBlue;
        private static Color J = SystemColors.Window;

        /// <summary>
        /// FO fetches TUB.RB on every read instead of caching it, so each read reflects whatever
        /// TUB.RB holds at that moment.
        /// </summary>
        private ZUB FO {
            get {
                return TUB.RB;
            }
        }

        /// <summary>
        /// GO exposes TB read-only; it is false right after construction.
        /// </summary>
        public bool GO {
            get {
                return TB;
            }
        }

        /// <summary>
        /// HO exposes UB read-only and is likewise false right after construction.
        /// </summary>
        public bool HO {
            get {
                return UB;
            }
        }

        /// <summary>
        /// This follows the standard dispose pattern. JB is released only when disposing is true,
        /// because on the finalizer path (false) other managed objects may already have been
        /// finalized. base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing) {
                if(JB != null) {
                    JB.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
