/*
 * Keeps one store of DataTables (an SGD held in a private DataHolder together with an optional BQC
 * controller) and offers typed reads and writes on it by table name, column name and row index.
 * Reads go through UE, SE, QE, TE and PE into private GetValue overloads, which return zeros,
 * empty text or a fallback string instead of throwing. Writes go through AE into SetValue, which
 * converts the value to the column's type, skips unchanged values and appends rows for new
 * row-ids. Every table gets a ColumnChanged handler that turns cell edits into UGD events O and N,
 * filtered by eventsDisabled, wizardMode and forceEvents and by the SD/TD and VD/WD suppression
 * pairs. An instance carries group numbers J and K, and grouped instances reach their partner
 * through static calls on RGD. Importing from a source (SC), padding tables, switching controllers
 * and forms, and a validator table built on first use (GF) complete the class.
 */
using System;
using System.IO;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using ZenleRex.TaxEngine;
using System.Threading;
using System.Collections.Specialized;
using System.Collections.Generic;
namespace A{
    #region Class Declaration

    public sealed class ZGD
    {
    #region [ Member Variables ]

        /// <summary>
        /// When true, the missing-table and missing-column fallbacks in the two-argument GetValue
        /// overloads show an Abort/Retry/Ignore prompt before returning; the field is static, so it
        /// applies to every instance.
        /// </summary>
        public static bool A = false;
        /// <summary>
        /// ZB converts B + 1 to text and compares it with the first four characters of a stored
        /// eight-character value, so ZB accepts both C and the number after B.
        /// </summary>
        public static int B = 2012;
        /// <summary>
        /// Compared against the first four characters of eight-character values in YB, ZB and AC;
        /// string.Equals is an exact, ordinal comparison.
        /// </summary>
        public static string C = BID.B(1050463);
        /// <summary>
        /// Assigned only through the write-only VE property; WE scans its rows to turn a name into
        /// a table and column, and returns 0.0 while it is still null.
        /// </summary>
        private DataTable fieldMap;
        /// <summary>
        /// Ten table/column pairs; ZD answers true only when one pair matches both the table name
        /// and the column name, so a column listed under another table does not count.
        /// </summary>
        private static readonly string[,] tableColumnPairs = {{BID.B(607), BID.B(10803)}, {BID.B(607), BID.B(10818)},
												 {BID.B(2087), BID.B(52829)}, {BID.B(2472), BID.B(54811)}, 
												 {BID.B(197), BID.B(3734)}, {BID.B(230), BID.B(5350)}, 
												 {BID.B(56746), BID.B(66618)}, {BID.B(56746), BID.B(11973)},
												 {BID.B(56287), BID.B(19242)},  {BID.B(1316), BID.B(29728)}
											  };
        /// <summary>
        /// While true, the change handlers neither mark the store changed nor raise N, and they
        /// raise O only when forceEvents is set; JD reads and writes it.
        /// </summary>
        private bool wizardMode;
        /// <summary>
        /// Returned by NC only when the stored state cell is empty; the form constructor fills it,
        /// and the NC setter replaces it without touching the stored cell.
        /// </summary>
        private string defaultState = "";
        private DataHolder data;
        /// <summary>
        /// Row used by every single-row read and write; each constructor sets it to 0 and no member
        /// assigns anything else, so single-row access always means the first row of a table.
        /// </summary>
        private int rowIndex;
        /// <summary>
        /// Main suppression flag for the change handlers. SetGroupNumber, the group-number branch
        /// of SetValue and GF save it, set it and put the old value back, while MC and YD set it
        /// back to false instead.
        /// </summary>
        private bool eventsDisabled;
        /// <summary>
        /// Lets changes through while suppression is on: with it set, the handlers still raise O,
        /// but N is raised and the store marked changed only when eventsDisabled and wizardMode are
        /// both false.
        /// </summary>
        private bool forceEvents;
        /// <summary>
        /// SD(string) stores a table name and clears the flag; OnColumnChanged sets the flag when a
        /// suppressed change hits that table; TD(string) reads both. updatingGroup stops BE from
        /// re-entering itself.
        /// </summary>
        private bool trackedTableChanged, updatingGroup;private string trackedTableName = "";
        /// <summary>
        /// Static, and nothing here resets it: once anyone answers Abort on the missing-column
        /// prompt, no instance prompts again for the life of the process.
        /// </summary>
        private static bool missingColumnPromptOff = false;
        /// <summary>
        /// Group number of this instance, -1 when unassigned or after DD. The DB setter and the
        /// constructors copy it into the controller's CB, and DD passes it to RGD.VB.
        /// </summary>
        public int J;
        /// <summary>
        /// Exposed through EB; the data-holder constructor takes it from RGD.UB(this), and HC
        /// reports the K of the group partner.
        /// </summary>
        public int K;
        /// <summary>
        /// Maps field keys to validator objects; stays null until the first GF call builds it, and
        /// DD and FF drop it so the next GF builds a fresh one.
        /// </summary>
        private Hashtable validators;
        /// <summary>
        /// Names added by XE; reads of these tables return typed zeros or empty strings instead of
        /// stored data. Null means no exclusions, and YE resets it to null.
        /// </summary>
        private StringCollection excludedTables;
        /// <summary>
        /// Only stored and returned by GB; no other member reads it.
        /// </summary>
        private RPC linkedRpc;

    #endregion // endregion of Member Variables

    #region [ Event Delcarations ]

        #region [ event type declarations ]

        /// <summary>
        /// Signature of N and O; the UGD carries table, column, row index and the cell's value.
        /// </summary>
        public delegate void VGD(object sender, UGD args);
        /// <summary>
        /// Signature of P, raised with a table name as each table is loaded or padded.
        /// </summary>
        public delegate void WGD(object sender, string tableName);
        /// <summary>
        /// Signature of Q, raised with a table name by XD(string).
        /// </summary>
        public delegate void XGD(object sender, string tableName);
        /// <summary>
        /// Signature of R, raised by JC and ClearGroup after the grouped flag changes.
        /// </summary>
        public delegate void YGD();

        #endregion

        #region [ Event member variables ]

        /// <summary>
        /// Backing fields for the five events. The raise helpers read them directly and test for
        /// null, so an event with no subscribers skips its helper call.
        /// </summary>
        private VGD eventChanged;
        private VGD eventChanged2;
        private WGD qDataChanged;
        private XGD deleteRows;
        private YGD refreshPacketFormFieldXml;

        #endregion

        #region [ Events ]

        #region [ OnEventChanged ]

        /// <summary>
        /// Raised after a data change has been accepted: the store's changed flag is set first,
        /// then handlers run. XD with four arguments raises it directly.
        /// </summary>
        public event VGD N
        {
            // Lock-free subscription: take the current list, build a combined delegate, and swap
            // it in only if the field still holds the list that was read; if another thread
            // changed it in between, CompareExchange returns the newer list and the loop retries
            // with it.
            add
            {
                VGD oldHandler;
                VGD comparand;
                oldHandler = this.eventChanged;
                do
                {
                    comparand = oldHandler;
                    VGD handler2 = (VGD)Delegate.Combine(comparand, value);
                    oldHandler = Interlocked.CompareExchange<VGD>(ref this.eventChanged, handler2, comparand);
                }
                while (oldHandler != comparand);
            }
            // Same retry loop with Delegate.Remove; removing a handler that is not subscribed
            // leaves the list unchanged, and removing the last one sets the field back to null.
            remove
            {
                VGD oldHandler;
                VGD comparand;
                oldHandler = this.eventChanged;
                do
                {
                    comparand = oldHandler;
                    VGD handler2 = (VGD)Delegate.Remove(comparand, value);
                    oldHandler = Interlocked.CompareExchange<VGD>(ref this.eventChanged, handler2, comparand);
                }
                while (oldHandler != comparand);
            }
        }
        /// <summary>
        /// Called with the UGD built by a change handler; the call to EWGB.B is skipped entirely
        /// when nobody has subscribed.
        /// </summary>
        private void OnEventChanged(UGD args)
        {
            if (this.eventChanged != null)
            {
                EWGB.B(eventChanged, this, args);
            }
        }

        #endregion

        #region [ OnEventChanged2 ]

        /// <summary>
        /// Raised for every change that passes the first suppression check, before N; with
        /// forceEvents set it fires even while eventsDisabled or wizardMode is on, while N does
        /// not.
        /// </summary>
        public event VGD O
        {
            add
            {
                VGD oldHandler;
                VGD comparand;
                oldHandler = this.eventChanged2;
                do
                {
                    comparand = oldHandler;
                    VGD handler2 = (VGD)Delegate.Combine(comparand, value);
                    oldHandler = Interlocked.CompareExchange<VGD>(ref this.eventChanged2, handler2, comparand);
                }
                while (oldHandler != comparand);
            }
            remove
            {
                VGD oldHandler;
                VGD comparand;
                oldHandler = this.eventChanged2;
                do
                {
                    comparand = oldHandler;
                    VGD handler2 = (VGD)Delegate.Remove(comparand, value);
                    oldHandler = Interlocked.CompareExchange<VGD>(ref this.eventChanged2, handler2, comparand);
                }
                while (oldHandler != comparand);
            }
        }
        /// <summary>
        /// Same pattern as OnEventChanged, for the O subscribers.
        /// </summary>
        private void OnEventChanged2(UGD args)
        {
            if (this.eventChanged2 != null)
            {
                EWGB.B(eventChanged2, this, args);
            }
        }

        #endregion

        #region [ OnQDataChanged ]

        /// <summary>
        /// Raised through RaiseQDataChanged once per table while SB loads stored data and while
        /// PadTables pads a collection, after that table has been filled.
        /// </summary>
        public event WGD P
        {
            add
            {
                WGD oldHandler;
                WGD comparand;
                oldHandler = this.qDataChanged;
                do
                {
                    comparand = oldHandler;
                    WGD handler2 = (WGD)Delegate.Combine(comparand, value);
                    oldHandler = Interlocked.CompareExchange<WGD>(ref this.qDataChanged, handler2, comparand);
                }
                while (oldHandler != comparand);
            }
            remove
            {
                WGD oldHandler;
                WGD comparand;
                oldHandler = this.qDataChanged;
                do
                {
                    comparand = oldHandler;
                    WGD handler2 = (WGD)Delegate.Remove(comparand, value);
                    oldHandler = Interlocked.CompareExchange<WGD>(ref this.qDataChanged, handler2, comparand);
                }
                while (oldHandler != comparand);
            }
        }

        #endregion

        #region [ OnDeleteRows ]

        /// <summary>
        /// Raised by XD(string), which TD(string) calls for the tracked table and YD calls for the
        /// controller's lists.
        /// </summary>
        public event XGD Q
        {
            add
            {
                XGD oldHandler;
                XGD comparand;
                oldHandler = this.deleteRows;
                do
                {
                    comparand = oldHandler;
                    XGD handler2 = (XGD)Delegate.Combine(comparand, value);
                    oldHandler = Interlocked.CompareExchange<XGD>(ref this.deleteRows, handler2, comparand);
                }
                while (oldHandler != comparand);
            }
            remove
            {
                XGD oldHandler;
                XGD comparand;
                oldHandler = this.deleteRows;
                do
                {
                    comparand = oldHandler;
                    XGD handler2 = (XGD)Delegate.Remove(comparand, value);
                    oldHandler = Interlocked.CompareExchange<XGD>(ref this.deleteRows, handler2, comparand);
                }
                while (oldHandler != comparand);
            }
        }

        #endregion

        #region [ RefreshPacketFormFieldXml ]

        /// <summary>
        /// Raised with no arguments by JC and ClearGroup after the grouped flag changes.
        /// </summary>
        public event YGD R
        {
            add
            {
                YGD oldHandler;
                YGD comparand;
                oldHandler = this.refreshPacketFormFieldXml;
                do
                {
                    comparand = oldHandler;
                    YGD handler2 = (YGD)Delegate.Combine(comparand, value);
                    oldHandler = Interlocked.CompareExchange<YGD>(ref this.refreshPacketFormFieldXml, handler2, comparand);
                }
                while (oldHandler != comparand);
            }
            remove
            {
                YGD oldHandler;
                YGD comparand;
                oldHandler = this.refreshPacketFormFieldXml;
                do
                {
                    comparand = oldHandler;
                    YGD handler2 = (YGD)Delegate.Remove(comparand, value);
                    oldHandler = Interlocked.CompareExchange<YGD>(ref this.refreshPacketFormFieldXml, handler2, comparand);
                }
                while (oldHandler != comparand);
            }
        }

        #endregion

        #endregion

    #endregion // endregion of Event Declarations

    #region [ Class Content ]

        #region [ private properties ]

        private string LicenseKey
        {
            get
            {
                char[] values = {'K','E','Y','_','H','E','R','E'};
                return new string(values);
            }
        }

        #endregion // endregion of private properties

        #region [ Constructors ]

        /// <summary>
        /// Leaves data null and J and K at -1; only CB uses it. On such an instance ED is false and
        /// the null-checking members (HB, GC, ND, XC, YC) return defaults, while members that read
        /// data directly throw.
        /// </summary>
        private ZGD()
        {
            this.rowIndex = 0;
            this.wizardMode = eventsDisabled = this.forceEvents = false;
            this.J = -1;
            this.K = -1;
        }

        /// <summary>
        /// Builds an empty store, adds one zero-filled row to each table of LD, sets the grouped
        /// flag and attaches a controller without a form. K is not assigned here and keeps its
        /// default of 0, which VB reads back after RGD.UB.
        /// </summary>
        public ZGD(bool grouped)
        {
            this.rowIndex = 0;
            this.wizardMode = eventsDisabled = this.forceEvents = false;
            this.data = new DataHolder();
            // AddDefaultRows reads LD through data, so it has to run after the store exists.
            AddDefaultRows();

            data.Rep.WG = grouped;

            J = -1;
            data.Controller = new BQC(this);
        }

        /// <summary>
        /// Two paths choose defaultState: when info.C equals BID.B(1131539), SB first stores a
        /// fresh TaxQCDataRep with one new row per table for group info.G and the state is fixed;
        /// otherwise OC normalizes info.C. Without a form no controller is attached, and J and K
        /// keep their default of 0.
        /// </summary>
        public ZGD(ZFD form, CGD info)
        {
            this.rowIndex = 0;
            this.wizardMode = eventsDisabled = this.forceEvents = false;
            this.data = new DataHolder();
            if (info.C.Equals(BID.B(1131539)))
            {
                SB(new TaxQCDataRep(), info.G, true);
                defaultState = BID.B(1043921);
            }
            else
            {
                defaultState = OC(info.C);
            }
            AddDefaultRows();

            if (form != null)
            {
                // form.S() runs before the controller is built around the form.
                form.S();

                data.Controller = new BQC(this, form, info.G);
                // The group number comes from the first row of table BID.B(1881); Convert.ToInt32
                // throws InvalidCastException if that cell holds DBNull.
                J = System.Convert.ToInt32(ND(BID.B(1881)).Rows[this.rowIndex][BID.B(2620)]);

                // Padding runs after the controller exists; it fills empty tables with a zero row,
                // zeroes null numeric cells, raises P per table and reattaches the change
                // handlers.
                this.PadTables(data.Rep.YG());
                this.PadTables(data.Rep.ZG());

                this.data.Controller.CB = J;
            }
        }

        /// <summary>
        /// Wraps an existing holder instead of creating a store, so the tables already hold data. J
        /// comes from the first row, K from RGD.UB(this), null row-ids are filled in, both
        /// collections are padded, and a new controller replaces whatever controller the holder
        /// had.
        /// </summary>
        private ZGD(DataHolder holder, bool grouped)
        {
            this.rowIndex = 0;
            this.wizardMode = eventsDisabled = this.forceEvents = false;
            this.data = holder;
            this.data.Rep.WG = grouped;
            
            J = System.Convert.ToInt32(ND(BID.B(1881)).Rows[this.rowIndex][BID.B(2620)]);
            K = RGD.UB(this);
            DataTable dt;
                dt = ND(BID.B(1802));
                foreach (DataRow dr2 in dt.Rows)
                {
                    // A row whose row-id is null gets its current position as id: the third row,
                    // at position 2, gets 2. Rows that already have an id keep it even when it
                    // differs from their position.
                    if (dr2.IsNull(BID.B(3114)))
                    {
                        dr2[BID.B(3114)] = dt.Rows.IndexOf(dr2);
                    }
                }
                dt = ND(BID.B(1960));
                foreach (DataRow dr3 in dt.Rows)
                {
                    if (dr3.IsNull(BID.B(3114)))
                    {
                        dr3[BID.B(3114)] = dt.Rows.IndexOf(dr3);
                    }
                }

            // Padding comes after the row-id fill, so those ids are in place before the change
            // handlers are reattached.
            this.PadTables(data.Rep.YG());
            this.PadTables(data.Rep.ZG());

                // CB is set before GB(this) is called, the same order TC, DB and VC use when they
                // build a controller.
                this.data.Controller = new BQC(this);
                this.data.Controller.CB = J;
                this.data.Controller.GB(this);
        }
        #endregion // endregion of constructors

        #region [ Public Methods ]

        /// <summary>
        /// Only way to reach the private parameterless constructor; the result has no store, and no
        /// member of this class assigns one later.
        /// </summary>
        public static ZGD CB()
        {
            return new ZGD();
        }

        /// <summary>
        /// The setter keeps J, the row data and the controller in step: it stores the value,
        /// rewrites the group column in every row of both table collections when the first row of
        /// BID.B(1881) holds a different number, then updates CB or builds a controller. Example:
        /// setting 7 while that cell holds 3 rewrites every row to 7; setting 3 rewrites nothing.
        /// The (int) cast requires the cell to hold a boxed Int32.
        /// </summary>
        public int DB
        {
            get
            {
                return J;
            }
            set
            {
                J = value;
                int j = (int) ND(BID.B(1881)).Rows[this.rowIndex][BID.B(2620)];
                if (j != J) this.SetGroupNumber(J);
                if (data.Controller != null)
                {
                    data.Controller.CB = J;
                }
                else
                {
                    data.Controller = new BQC(this);
                    data.Controller.CB = J;
                    data.Controller.GB(this);
                }
            }
        }

        /// <summary>
        /// K with an internal setter; the data-holder constructor and DD write the field directly.
        /// </summary>
        public int EB
        {
            get
            {
                return K;
            }
            internal set
            {
                K = value;
            }
        }
        
        /// <summary>
        /// Form held by the controller; null without a controller, and the setter does nothing
        /// then, so a controller has to exist (TC, VC) before a form can be attached this way.
        /// </summary>
        public ZFD FB
        {
            get
            {
                if (data.Controller != null)
                {
                    return data.Controller.DB;
                }
                return null;
            }
            set
            {
                if (data.Controller != null)
                {
                    data.Controller.DB = value;
                }
            }
        }

        public RPC GB
        {
            get
            {
                return linkedRpc;
            }
            set
            { 
                linkedRpc = value;
            }
        }

        /// <summary>
        /// True when released; otherwise mirrors the controller's edited flag inverted. Without a
        /// controller there are no edits, so it is true as well.
        /// </summary>
        public bool HB
        {
            // data is null only after DD or on an instance made by CB.
            get
            {
                if (data == null)
                {
                    return true;
                }
                else
                {
                    return (data.Controller == null || data.Controller.EB == false);
                }
            }
        }

        /// <summary>
        /// This method will return true if the specified qdf (created from the specified DataSet) 
        /// hasn't been edited since it was opened.
        /// </summary>
        public bool IB(int groupNumber)
        {
            // Asks the instance RGD.AC returns for the given group, not this one; unlike HC there
            // is no null check, so the group has to resolve to an instance.
            ZGD tqd = RGD.AC(groupNumber);
            return tqd.HB;
        }

        /// <summary>
        /// Each entry in RGD.PB is a key, the BID.B(1131134) separator and a value. The entry whose
        /// key equals LB moves to the front with the new path, and RGD.RB() is called once the list
        /// has changed. Every entry must contain the separator, since IndexOf returning -1 makes
        /// Substring throw.
        /// </summary>
        public void JB(string path)
        {
            StringCollection sc = RGD.PB;
            string str = LB;

            foreach (string s in sc)
            {
                string tmpString = s.Substring(0, s.IndexOf(BID.B(1131134)));
                if (tmpString.Equals(str))
                {
                    // Breaking right after Remove matters: continuing the foreach over a changed
                    // StringCollection would throw on the next step.
                    sc.Remove(s);
                    break;
                }
            }
            // There is at most one entry per key, because the matching entry was removed first,
            // and the newest one sits at index 0.
            sc.Insert(0, str + BID.B(1131134) + path);
            RGD.RB();
        }

        /// <summary>
        /// Same lookup as JB, only removing the entry for LB; RGD.RB() is called even when nothing
        /// matched.
        /// </summary>
        public void KB()
        {
            StringCollection sc = RGD.PB;
            string str = LB;

            foreach (string s in sc)
            {
                string tmpString = s.Substring(0, s.IndexOf(BID.B(1131134)));
                if (tmpString.Equals(str))
                {
                    sc.Remove(s);
                    break;
                }
            }
            RGD.RB();
        }

        /// <summary>
        /// Without grouping the key is two cells of the first row joined by BID.B(1043568). With
        /// grouping the second cell is dropped and the first is paired with a third cell, smaller
        /// string first by CompareTo, joined by BID.B(1048274); values "B" and "A" give "A",
        /// separator, "B" whichever column holds which.
        /// </summary>
        public string LB
        {
            get
            {
                DataTable pi = ND(BID.B(1881));
                string str1 = pi.Rows[this.rowIndex][BID.B(46786)].ToString();
                string str2 = pi.Rows[this.rowIndex][BID.B(46805)].ToString();
                string retVal = str1 + BID.B(1043568) + str2;
                
                if (GC == true)
                {
                    string q1 = pi.Rows[this.rowIndex][BID.B(47410)].ToString();
                    if (q1.CompareTo(str1) < 0)
                    {
                        retVal = q1 + BID.B(1048274) + str1;
                    }
                    else
                    {
                        retVal = str1 + BID.B(1048274) + q1;
                    }
                }

                return retVal;
            }
        }

        /// <summary>
        /// Built from the same two cells as LB plus a BID.B(1131796) suffix, after which two
        /// separator strings are replaced with BID.B(1051540). The FWGB.B() result is prefixed only
        /// when it is non-null and names an existing directory, by plain concatenation with nothing
        /// placed between.
        /// </summary>
        private string LocalFileName
        {
            get
            {
                string em = UE(BID.B(1881), BID.B(46786)).ToString();
                string zip = UE(BID.B(1881), BID.B(46805)).ToString();
                string l = em + zip + BID.B(1131796); 
                l = l.Replace(BID.B(1043568), BID.B(1051540));
                l = l.Replace(BID.B(1043571), BID.B(1051540));
                string loc = FWGB.B();
                if (loc != null)
                {
                    if (Directory.Exists(loc))
                    {
                        l = loc + l;
                    }
                }

                return l;
            }
        }
        
        /// <summary>
        /// Empty body; ZC and AD call it before switching or checking the form.
        /// </summary>
        public void NB()
        {
        }

        public void OB(string value)
        {
        }

        /// <summary>
        /// Same key/separator format as JB; returns the text after the separator for the first
        /// entry whose key equals key, or an empty string when none does. The value starts one
        /// character past where the separator begins.
        /// </summary>
        public string PB(string key){
            
            string retVal = "";

            StringCollection sc = RGD.PB;
            
            foreach (string s in sc){
                string tmpString = s.Substring(0, s.IndexOf(BID.B(1131134)));
                if (tmpString.Equals(key)){
                    retVal = s.Substring(s.IndexOf(BID.B(1131134)) + 1);
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Second data set kept by the store; null until one of SB's two branches stores one.
        /// </summary>
        internal DataSet QB
        {
            get
            {
                return this.data.Rep.PG;

            }
        }

        /// <summary>
        /// Creates the data set only once: while QB is null, a fresh FPZ.B() set gets one new row
        /// per table for group DB; later calls do nothing.
        /// </summary>
        public void RB()
        {
            if (QB == null)
            {
                SB(FPZ.B(), DB, true);
            }
        }

        /// <summary>
        /// Two modes. With createNew the given set is treated as blank: every table gets one extra
        /// zero-filled row for the group, whatever rows it already holds, and handlers are attached
        /// straight away. Without it, the content in the store's QG is read into the set as XML,
        /// each table is made to hold at least one row with no null numeric cells, P is raised per
        /// table, and handlers are attached afterwards. Either way the set becomes QB.
        /// </summary>
        internal void SB(DataSet dataSet, int groupNumber, bool createNew)
        {
            #region [ Initialize New Q ]
            if (createNew)
            {
                foreach (DataTable tb in dataSet.Tables)
                {
                    // Check to see if the row exists, if not add an empty one
                    DataRow dr = tb.NewRow();
                    foreach (DataColumn dc in tb.Columns)
                    {
                        // Types are matched by full name; columns of any other type stay DBNull in
                        // the new row.
                        if (dc.DataType.ToString().Equals("System.Double"))
                        {
                            dr[dc.ColumnName] = 0.0;
                        }
                        else if (dc.DataType.ToString().Equals("System.Int32"))
                        {
                            dr[dc.ColumnName] = 0;
                        }
                    }
                    // Every table must have the group column BID.B(2620); writing a column a table
                    // lacks throws ArgumentException and stops the loop.
                    dr[BID.B(2620)] = groupNumber;
                    tb.Rows.Add(dr);
                    // Tables with the row-id column get the indexed handler, which reports the
                    // row's id, plus a RowDeleted handler; the others get the plain handler, which
                    // reports index -1.
                    if (HasRowIdColumn(tb)) {
                        try {
                            // Removing first keeps a second call on the same table from attaching
                            // the handler twice; removing a handler that isn't attached does
                            // nothing.
                            tb.ColumnChanged -= OnIndexedColumnChanged;
                        } catch (Exception) {
                        }
                        tb.ColumnChanged += new DataColumnChangeEventHandler(OnIndexedColumnChanged);
                        try {
                            tb.RowDeleted -= OnRowDeleted;
                        } catch (Exception) {
                        }
                        tb.RowDeleted += new DataRowChangeEventHandler(OnRowDeleted);
                    } else {
                        try {
                            tb.ColumnChanged -= OnColumnChanged;
                        } catch (Exception) {
                        }
                        tb.ColumnChanged += new DataColumnChangeEventHandler(OnColumnChanged);
                    }
                }
                // Stored only after every table has its row and handlers.
                this.data.Rep.PG = dataSet;
            }
            #endregion
            else
            {
                // Loading needs stored content: a null or zero-length QG throws
                // ApplicationException before the set is touched.
                if (this.data.Rep.QG == null || this.data.Rep.QG.Length == 0)
                {
                    throw new ApplicationException(BID.B(1131809));
                }

                // IgnoreSchema keeps the set's own tables and columns and discards XML data that
                // doesn't fit them. QG is cleared right after, so a second load without new
                // content throws at the check above.
                XmlReadMode eL = dataSet.ReadXml(this.data.Rep.QG, XmlReadMode.IgnoreSchema);
                data.Rep.QG = null;
                foreach (DataTable tb in dataSet.Tables)
                {
                    // Check to see if the row exists, if not add an empty one
                    if (tb.Rows.Count == 0)
                    {
                        // An empty table gets one zero-filled row for the group, and AcceptChanges
                        // marks it unchanged so it doesn't count as an edit.
                        DataRow dr = tb.NewRow();
                        foreach (DataColumn dc in tb.Columns)
                        {
                            if (dc.DataType.ToString().Equals("System.Double"))
                            {
                                dr[dc.ColumnName] = 0.0;
                            }

                            if (dc.DataType.ToString().Equals("System.Int32"))
                            {
                                dr[dc.ColumnName] = 0;
                            }
                        }
                        dr[BID.B(2620)] = groupNumber;
                        tb.Rows.Add(dr);
                        tb.AcceptChanges();
                    }
                    else
                    {
                        foreach (DataRow dr in tb.Rows)
                        {
                            // Existing rows keep their values; only null Double and Int32 cells
                            // become 0.0 or 0, and the cell ends up zero whether the null check
                            // succeeds or throws InvalidCastException.
                            foreach (DataColumn dc in tb.Columns)
                            {
                                if (dc.DataType.ToString().Equals("System.Double"))
                                {
                                    try
                                    {
                                        if (dr.IsNull(dc.ColumnName))
                                        {
                                            dr[dc.ColumnName] = 0.0;
                                        }
                                    }
                                    catch (InvalidCastException)
                                    {
                                        dr[dc.ColumnName] = 0.0;
                                    }
                                }

                                if (dc.DataType.ToString().Equals("System.Int32"))
                                {
                                    try
                                    {
                                        if (dr.IsNull(dc.ColumnName))
                                        {
                                            dr[dc.ColumnName] = 0;
                                        }
                                    }
                                    catch (InvalidCastException)
                                    {
                                        dr[dc.ColumnName] = 0;
                                    }
                                }
                            }
                        }
                    }
                    // P is raised after the table is filled, so its handlers see the padded rows.
                    RaiseQDataChanged(tb.TableName);
                }
                // Handlers are attached in a separate pass after every table is filled, so on a
                // set without earlier handlers the zero-filling above raises no change events.
                // This branch does not attach OnRowDeleted.
                foreach (DataTable tb in dataSet.Tables)
                {
                    if (HasRowIdColumn(tb)) {
                        try {
                            tb.ColumnChanged -= OnIndexedColumnChanged;
                        } catch (Exception) {
                        }
                        tb.ColumnChanged += new DataColumnChangeEventHandler(OnIndexedColumnChanged);
                    } else {
                        try {
                            tb.ColumnChanged -= OnColumnChanged;
                        } catch (Exception) {
                        }
                        tb.ColumnChanged += new DataColumnChangeEventHandler(OnColumnChanged);
                    }
                }
                data.Rep.PG = dataSet;
            }
        }

        /// <summary>
        /// Presence of BID.B(3114) decides which change handler a table gets and, in SB's createNew
        /// path, whether OnRowDeleted is attached.
        /// </summary>
        private bool HasRowIdColumn(DataTable table)
        {
            return table.Columns.Contains(BID.B(3114));
        }

        /// <summary>
        /// Adds one zero-filled row to every table of LD and attaches the matching change handler.
        /// Unlike SB it leaves the group column unset and raises no P.
        /// </summary>
        private void AddDefaultRows()
        { 
            foreach (DataTable tb in this.LD)
            {
                DataRow drd = tb.NewRow();
                foreach (DataColumn dc in tb.Columns)
                {
                    if (dc.DataType.ToString().Equals("System.Double"))
                    {
                        drd[dc.ColumnName] = 0.0;
                    }
                    else if (dc.DataType.ToString().Equals("System.Int32"))
                    {
                        drd[dc.ColumnName] = 0;
                    }
                }
                tb.Rows.Add(drd);

                if (HasRowIdColumn(tb)) {
                    try {
                        tb.ColumnChanged -= OnIndexedColumnChanged;
                    } catch (Exception) {
                    }
                    tb.ColumnChanged += new DataColumnChangeEventHandler(OnIndexedColumnChanged);
                } else {
                    try {
                        tb.ColumnChanged -= OnColumnChanged;
                    } catch (Exception) {
                    }
                    tb.ColumnChanged += new DataColumnChangeEventHandler(OnColumnChanged);
                }
            
            }
        }

        /// <summary>
        /// Sets this store's grouped flag, then builds a separate grouped instance and hands it to
        /// RGD.UB. The value RGD.UB returns is not kept; the result is the new instance's K as it
        /// stands afterwards, which the bool constructor left at 0.
        /// </summary>
        public int VB()
        {
            data.Rep.WG = true;
            ZGD tempTax = new ZGD(true);
            RGD.UB(tempTax);
            return tempTax.EB;
        }

        /// <summary>
        /// Passes the name straight to the store's BH and returns its answer.
        /// </summary>
        public bool WB(string name)
        {
            return data.Rep.BH(name); 
        }

        #region [ isXXXX ] collection of is methods
    
        /// <summary>
        /// Checks to see if the current tax is consolidated and estimate tax 
        /// payment is checked for every tax in the group
        /// </summary>
        public bool XB
        {
            // True when the first cell equals BID.B(1043522), or when the second cell equals
            // either BID.B(1043441) or BID.B(1043450); every other combination gives false.
            get
            {
                if (SE(BID.B(1044612), BID.B(10359)).Equals(BID.B(1043522)))
                {
                    return true;
                }
                string estPayVal = SE(BID.B(1881), BID.B(47303));
                if (estPayVal.Equals(BID.B(1043441)) || estPayVal.Equals(BID.B(1043450)))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Only an eight-character value is compared; any other length gives false without looking
        /// at the content.
        /// </summary>
        public bool YB
        {
            get
            {
                string dateE = UE(BID.B(1881),BID.B(47203)).ToString();
                if (dateE.Length == 8)
                {
                    return dateE.Substring(0, 4).Equals(C);
                }
                return false;
            }
        }
        /// <summary>
        /// Like YB, but the first four characters may also equal the text of B + 1.
        /// </summary>
        public bool ZB
        {
            get
            {
                string dateE = UE(BID.B(1881), BID.B(47203)).ToString();
                if (dateE.Length == 8)
                {
                    if (dateE.Substring(0,4).Equals(C) 
                        || dateE.Substring(0, 4).Equals(System.Convert.ToString(B + 1)))
                    {
                            return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Reads the same cell as YB, but from another instance: UE(int, ...) resolves HC through
        /// RGD.ZB and reads there.
        /// </summary>
        public bool AC
        {
            get
            {
                string dateE = UE(HC, BID.B(1881), BID.B(47203)).ToString();
                return dateE.Length == 8 && dateE.Substring(0, 4).Equals(C);
            }
        }

        /// <summary>
        /// This function determines if the qdf holds a full eight-character date
        /// </summary>
        public bool BC
        {
            // Length is the only test; the characters themselves are not checked.
            get
            {
                string dateL = UE(BID.B(1881), BID.B(47226)).ToString();
                return dateL.Length == 8;
            }
        }

        /// <summary>
        /// Returns the day before the stored date, within the current tax year
        /// </summary>
        public DateTime CC
        {
            get
            {
                int month;
                int day;
                string dateE = UE(BID.B(1881), BID.B(47226)).ToString();

                // Expects an eight-character yyyyMMdd date. For example, 20120301 gives the last
                // day of February 2012; 0101 is kept as January 1 instead of moving into the
                // previous year.
                int year = Convert.ToInt32(dateE.Substring(0, 4));
                month = Convert.ToInt32(dateE.Substring(4, 2));
                day = Convert.ToInt32(dateE.Substring(6, 2));

                // A day above 1 just steps back; day 1 moves to the last day of the previous
                // month, and DateTime.DaysInMonth takes leap years into account.
                if (day > 1)
                {
                    day--;
                }
                else 
                {
                    if (month > 1)
                    {
                        month--;
                        day = DateTime.DaysInMonth(year, month);
                    }
                    else
                    {
                        month = 1;
                        day = 1;
                    }
                }

                // Nothing checks BC first: a shorter or non-numeric value throws in Substring or
                // Convert.ToInt32, and a month of 13 or a day still beyond the month after the
                // step makes the DateTime constructor throw ArgumentOutOfRangeException.
                DateTime retDate = new DateTime(year, month, day);

                return retDate;
            }
        }

        /// <summary>
        /// Like BC, but reads the instance HC resolves through RGD.ZB.
        /// </summary>
        public bool DC
        {
            get
            {
                string dateE = UE(HC, BID.B(1881), BID.B(47226)).ToString();
                return dateE.Length == 8;
            }
        }
#endregion end of isXXXX

        /// <summary>
        /// Counts, from 1, only TaxDataRep.BZ rows for which both BC() and ZB() return false, and
        /// returns the position of the first whose F and G equal code and subCode; 0 means no
        /// match. Example: rows X (filtered out), Y, and a matching Z give 2, because X does not
        /// advance the counter. Rows of other types are skipped the same way.
        /// </summary>
        public int EC(string code, string subCode)
        {
            int index = 1;
            int retVal = 0;

            foreach (DataRow dr in NPY.B(KD).Rows)
            {
                TaxDataRep.BZ ss = dr as TaxDataRep.BZ;
                if (ss != null)
                {
                    if ((ss.BC() == false) && (ss.ZB() == false))
                    {
                        if (code.Equals(ss.F) && subCode.Equals(ss.G))
                        {
                            retVal = index;
                            break;
                        }
                        index++;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// True when the cell equals BID.B(1044486) or BID.B(1043522), or holds the column's own
        /// name; any exception while reading gives false.
        /// </summary>
        public bool FC(string tableName, string columnName)
        { 
            try{
                string tempStr = SE(tableName, columnName);
				if (tempStr.Equals(BID.B(1044486)))
                {
                    return true;
                }
                else if (tempStr.Equals(BID.B(1043522)))
                {
                    return true;
                }
                else if (tempStr.Equals(columnName))
                {
                    return true;

                }
            }catch(Exception){
            }
            return false;
        }

        /// <summary>
        /// Grouped flag kept on the store; false when the instance has no store, and assignment is
        /// ignored then.
        /// </summary>
        public bool GC
        {
            get
            {
                if (data == null)
                {
                    return false;
                }
                else
                {
                    return data.Rep.WG;
                }
            }
            set
            {
                if (data == null)
                {
                    return;
                }
                data.Rep.WG = value;
            }
        }

        /// <summary>
        /// Reads a group number from column BID.B(47391), looks that group up with RGD.AC and
        /// returns its K, or -1 when no instance comes back. TE returns 0 for an unreadable cell,
        /// so that case looks up group 0.
        /// </summary>
        public int HC
        {
            get
            {
                int groupNumber = TE(BID.B(1881), BID.B(47391));
                ZGD tq = RGD.AC(groupNumber);
                if (tq != null)
                {
                    return tq.EB;
                }
                return -1;
            }
        }

        /// <summary>
        /// Same lookup as HC, returning the instance itself, which can be null.
        /// </summary>
        public ZGD IC
        {
            get
            {
                int groupNumber = TE(BID.B(1881), BID.B(47391));
                return RGD.AC(groupNumber);
            }
        }

        /// <summary>
        /// Sets the grouped flag and then raises R through GWGB.B when someone has subscribed;
        /// groupNumber is not read.
        /// </summary>
        public void JC(int groupNumber)
        {
            GC = true;
            if (refreshPacketFormFieldXml != null)
            {
                GWGB.B(refreshPacketFormFieldXml);
            }
        }

        /// <summary>
        /// Removes this instance's LB entry from RGD.PB, without the RGD.RB call KB makes, then
        /// ungroups the partner found through column BID.B(47391) and finally this instance. The
        /// partner's number is read before this instance's ClearGroup runs.
        /// </summary>
        public void KC()
        {
            StringCollection sc = RGD.PB;
            string str = LB;
            foreach (string s in sc)
            {
                string tmpString = s.Substring(0, s.IndexOf(BID.B(1131134)));
                if (tmpString.Equals(str))
                {
                    sc.Remove(s);
                    break;
                }
            }

            int groupNumber = TE(BID.B(1881), BID.B(47391));
            ZGD tq = RGD.AC(groupNumber);
            if (tq != null)
            {
                tq.ClearGroup();
            }

            ClearGroup();
        }

        /// <summary>
        /// Writes BID.B(1043574) to the BID.B(47366) cell, clears the grouped flag, marks the store
        /// changed even when the cell already held that value, and raises R.
        /// </summary>
        private void ClearGroup()
        {
            AE(BID.B(1881), BID.B(47366), BID.B(1043574));
            data.Rep.WG = false;
            data.Rep.XG = true;
            if (refreshPacketFormFieldXml != null)
            {
                GWGB.B(refreshPacketFormFieldXml);
            }
        }

        /// <summary>
        /// Appends one row whose row-id is the row count before the append and returns that id:
        /// with three rows the new row gets id 3. Numeric columns are zeroed, the group comes from
        /// the first row of BID.B(1881), and eventsDisabled is on during the append and false
        /// afterwards.
        /// </summary>
        public int MC(string tableName)
        {
            DataTable dt = ND(tableName);
            eventsDisabled = true;
            DataRow dr = dt.NewRow();
            int rowCount = dt.Rows.Count;
            int groupNumber = Convert.ToInt32(ND(BID.B(1881)).Rows[rowIndex][BID.B(2620)]);
            foreach (DataColumn dc in dt.Columns)
            {
                if (dc.DataType.ToString().Equals(BID.B(1051488)))
                {
                    dr[dc.ColumnName] = 0.0;
                }

                if (dc.DataType.ToString().Equals(BID.B(1051515)))
                {
                    dr[dc.ColumnName] = 0;
                }
            }
            dr[BID.B(2620)] = groupNumber;
            dr[BID.B(3114)] = rowCount;
            dt.Rows.Add(dr);
            eventsDisabled = false;
            return rowCount;
        }

        /// <summary>
        /// A stored state is normalized by OC; an empty cell returns defaultState as it was stored,
        /// without passing through OC.
        /// </summary>
        public string NC
        {
            get
            {
				string stateV = SE(BID.B(1881), BID.B(47086));
                if (stateV.Length == 0)
                {
                    return defaultState;
                }
                return OC(stateV); 
            }
            set
            {
                // The setter changes only the fallback, so it has no visible effect while the
                // stored cell is non-empty.
                defaultState = value; 
            }
        }

        /// <summary>
        /// Upper-cases the value and returns it when it is one of the fourteen listed values;
        /// otherwise tests the rules below in order, returns the value tied to the first that
        /// matches, and returns BID.B(1047827) when none does. A null value throws on ToUpper.
        /// </summary>
        public string OC(string value)
        {
            string[] allOwnable = {
								BID.B(1044471),
								BID.B(1044476),
								BID.B(1043803),
								BID.B(1044461),
								BID.B(1043584),
								BID.B(1044451),
								BID.B(1043579),
								BID.B(1044481),
								BID.B(1044325),
								BID.B(1044456),
								BID.B(1043921),
								BID.B(1044466),
								BID.B(1043589),
								BID.B(1131860)
								};

            string state = value.ToUpper();
            foreach (string ownable in allOwnable)
            {
                if (state.Equals(ownable))
                {
                    return state;
                }
            }
            // Order matters where prefixes overlap: the first matching rule wins, so a rule placed
            // below a shorter overlapping prefix is never reached.
            if (state.StartsWith(BID.B(1044325)))
            {
                return BID.B(1044325);
            }
            if (state.StartsWith(BID.B(1131865)))
            {
                return BID.B(1044471);
            }
            if (state.StartsWith(BID.B(1131874)))
            {
                return BID.B(1044476);
            }
            if (state.StartsWith(BID.B(1131885)))
            {
                return BID.B(1043803);
            }
            if (state.StartsWith(BID.B(1131896)) || state.StartsWith(BID.B(1131905)))
            {
                return BID.B(1044461);
            }
            if (state.StartsWith(BID.B(1131916)) || state.StartsWith(BID.B(1131925)))
            {
                return BID.B(1043584);
            }
            if (state.StartsWith(BID.B(1131936)))
            {
                return BID.B(1044451);
            }
            if (state.StartsWith(BID.B(1131945)))
            {
                return BID.B(1043579);
            }
            if (state.StartsWith(BID.B(1131956)))
            {
                return BID.B(1044481);
            }
            if (state.StartsWith(BID.B(1131965)))
            {
                return BID.B(1044456);
            }
            if (state.StartsWith(BID.B(1131976)))
            {
                return BID.B(1043921);
            }
            if (state.StartsWith(BID.B(1131981)))
            {
                return BID.B(1044466);
            }
            if (state.StartsWith(BID.B(1131988)))
            {
                return BID.B(1043589);
            }
            if (state.StartsWith(BID.B(1131995)))
            {
                return BID.B(1043584);
            }
            // The only rule that matches anywhere in the value rather than at its start; it runs
            // after every earlier prefix rule has failed.
            if (state.IndexOf(BID.B(1131965)) != -1)
            {
                return BID.B(1044456);
            }
            if (state.StartsWith(BID.B(1132006)))
            {
                return BID.B(1044451);
            }
            if (state.StartsWith(BID.B(1132023)))
            {
                return BID.B(1044461);
            }
            if (state.StartsWith(BID.B(1132038)))
            {
                return BID.B(1044476);
            }
            if (state.StartsWith(BID.B(1132049)))
            {
                return BID.B(1043579);
            }
            // Fallback for values no rule recognizes.
            return BID.B(1047827);
        }
        /// <summary>
        /// Pads to eight characters; a longer result is cut to eight.
        /// </summary>
        private string PadToEight(string value)
        {
            // Each pass appends BID.B(1043447); the cut afterwards handles both input already
            // longer than eight and any overshoot by the appended piece.
            string retVal = value;
            while (retVal.Length < 8)
            {
                retVal += BID.B(1043447);
            }
            if (retVal.Length > 8)
            {
                retVal = retVal.Substring(0, 8);
            }
            return retVal;
        }

        /// <summary>
        /// Value kept in the store's ExtendedProperties under BID.B(1132060); reading returns an
        /// empty string when the key is absent, and the cast throws if something other than a
        /// string is stored there.
        /// </summary>
        public string QC
        {
            get
            {
                if (this.data.Rep.ExtendedProperties.ContainsKey(BID.B(1132060)))
                {
                    return (string)this.data.Rep.ExtendedProperties[BID.B(1132060)];
                }
                return "";
            }
            set
            {
                // Replaces the entry when present and adds it otherwise, because Add on an
                // existing key throws.
                if (this.data.Rep.ExtendedProperties.ContainsKey(BID.B(1132060)))
                {
                    this.data.Rep.ExtendedProperties[BID.B(1132060)] = value;
                }
                else
                {
                    data.Rep.ExtendedProperties.Add(BID.B(1132060), value);
                }
            }
        }

        /// <summary>
        /// Opens the source, calls R(), imports the first entry S(null) returns, then calls U(). An
        /// empty list throws at wi[0], before U() runs.
        /// </summary>
        public void RC(string path, string name)
        {
            UHIB df;

            df = new UHIB(path, name);
			df.R();
            List<WHIB> wi = df.S(null);
            SC(df, wi[0]);
			df.U();
            df = null;
        }

        /// <summary>
        /// Imports the first entry whose G equals groupNumber; nothing happens when none does.
        /// </summary>
        public void SC(UHIB df,  int groupNumber)
        {
            WHIB wi = null;
            foreach (WHIB w in df.S(null))
            {
                if (w.G == groupNumber)
                {
                    wi = w;
                    break;
                }
            }
            if (wi != null)
            {
                SC(df, wi);
            }
        }

        /// <summary>
        /// Imports one entry: BLJB.DC gives a handle, BLJB.ZB the loaded object, and BLJB.EC is
        /// called on it. The BID.B(47366) cell of the loaded data, the same cell ClearGroup writes,
        /// chooses between a single import and a grouped import of two entries. Each path calls
        /// WD(BID.B(1860)) on what it loaded, resets QB with SB when the loaded NC equals
        /// BID.B(1043921), and copies the data in with RHD.B; tq.CD() runs once at the end.
        /// </summary>
        public void SC(UHIB df, WHIB wi)
        {
            int t = BLJB.DC(df, wi);

            JLJB tq = BLJB.ZB(t);

            MAHB bb = BLJB.EC(tq, t);

            string estPayFlag = tq.RE(BID.B(1881),
                                      BID.B(47366));

            // Any value other than BID.B(1043522) means a single import into this instance.
            if (!estPayFlag.Equals(BID.B(1043522)))
            {
                tq.WD(BID.B(1860));

				if(tq.NC.Equals(BID.B(1043921)))
				{
					this.SB(FPZ.B(),wi.G,true);
				}
				
				RHD hdf = new RHD(this);
                hdf.B(tq);
            }
            else
            {
                // Grouped import: the partner's group number comes from the loaded data, and the
                // partner entry is looked up in the same source by G.
                int groupNumber = System.Convert.ToInt32(tq.TE(BID.B(1881), BID.B(47391)));
                WHIB tmpwi = null;
                List<WHIB> wis = df.S(null);
                foreach (WHIB w in wis)
                {
                    if (w.G == groupNumber)
                    {
                        tmpwi = w;
                        break;
                    }
                }
                if (tmpwi != null)
                {
                    int t2 = BLJB.DC(df, tmpwi);
                    JLJB tq2 = BLJB.ZB(t2);
                    // Both loaded objects are flagged grouped before BLJB.EC runs on the partner.
                    tq.GC = true;
                    tq2.GC = true;
                    MAHB bb2 = BLJB.EC(tq2, t2);
                    tq.WD(BID.B(1860));
                    tq2.WD(BID.B(1860));
                    tq.WD(BID.B(1860));

					if(tq.NC.Equals(BID.B(1043921)))
					{
						this.SB(FPZ.B(),wi.G,true);
					}

					RHD hdf2 = new RHD(this);
                    hdf2.B(tq);

                    // The partner's data goes into the instance RGD.SB(false) returns, which gets
                    // its own QB reset under the same NC test, using the partner entry's group.
                    ZGD jq = RGD.SB(false);
					if(tq.NC.Equals(BID.B(1043921)))
					{
						jq.SB(FPZ.B(),tmpwi.G,true);
					}

                    hdf2 = new RHD(jq);
                    hdf2.B(tq2);

                     // Both receiving instances end up grouped, and the partner's loaded object is
                     // released with CD before tq is.
                     jq.GC = true;
                     GC = true;

                    tq2.CD();
                    tq2 = null;
                }
                else
                {
                    // Partner entry missing from the source: import alone and leave this instance
                    // ungrouped.
                    tq.WD(BID.B(1860));
					if(tq.NC.Equals(BID.B(1043921)))
					{
						this.SB(FPZ.B(),wi.G,true);
					}
                    new RHD(this).B(tq);
                    GC = false;
                }
            }

            tq.CD();
            tq = null;
            // Forces a collection after the loaded objects have been released.
            System.GC.Collect();
        }

        /// <summary>
        /// Creates a controller only when there is none, leaving an existing one and its form in
        /// place.
        /// </summary>
        internal void TC()
        {
            if (data.Controller == null)
            {
                data.Controller = new BQC(this);
                data.Controller.CB = J;
                data.Controller.GB(this);
            }
        }

        /// <summary>
        /// Rebuilds the controller while keeping its form: the form gets S() and GB(J), a new
        /// controller takes it over and JB() runs on it, its result ignored here, unlike in VC and
        /// AD. Without a controller nothing happens.
        /// </summary>
        public void UC()
        {
            if(data.Controller != null)
            {
                if (data.Controller.DB != null)
                {
                    data.Controller.DB.S();
                    data.Controller.DB.GB(J);
                }

                
                BQC stc = new BQC(this);
                stc.CB = J;
                stc.GB(this);
                stc.DB = data.Controller.DB;
                data.Controller = stc;

                if (data.Controller.DB != null)
                {
                    data.Controller.JB();
                }
            }
        }

        /// <summary>
        /// Makes sure a controller exists, then attaches form: a missing form is simply set, a
        /// different non-null form first sends U() to the old one, and a null form keeps the
        /// current one. With a form in place, S() runs and a false from JB() throws.
        /// </summary>
        public void VC(ZFD form)
        {
            if (data.Controller == null)
            {
                data.Controller = new BQC(this);
                data.Controller.CB = J;
                data.Controller.GB(this);
            }

            if (data.Controller.DB == null)
            {
                data.Controller.DB = form;
            }
            else if (form != null && data.Controller.DB != form)
            {
                data.Controller.DB.U();
                data.Controller.DB = form;
            }

            if (data.Controller.DB != null)
            {
                data.Controller.DB.S();
                if (data.Controller.JB() == false)
                {
                    throw new Exception(BID.B(1132077));
                }
            }
        }

        /// <summary>
        /// Builds a separate controller for form and calls JB() on it without storing it, so
        /// data.Controller is unchanged; any exception is swallowed.
        /// </summary>
        public void WC(ZFD form)
        {
                try
                {
                    BQC stc = new BQC(this);
                    stc.CB = J;
                    stc.GB(this);
                    stc.DB = form;
                    stc.JB();
                }
                catch (Exception)
                {
                }
            
        }

        /// <summary>
        /// Sends U() to the form and drops the controller, after which HB reports true and FB null.
        /// </summary>
        public void XC()
        {
            if (data != null)
            {
                if (data.Controller != null)
                {
                    if (data.Controller.DB != null)
                    {
                        data.Controller.DB.U();
                    }
                    data.Controller = null;
                }
            }
        }

        /// <summary>
        /// Sends U() to the form but keeps the controller and its reference to the form.
        /// </summary>
        public void YC()
        {
            if (data != null)
            {
                if (data.Controller != null)
                {
                    if (data.Controller.DB != null)
                    {
                        data.Controller.DB.U();
                    }
                }
            }
        }

        /// <summary>
        /// Drops the current controller as XC does, then VC builds a new one around form; with a
        /// null form it ends with a controller but no form, and JB is skipped.
        /// </summary>
        public void ZC(ZFD form)
        {
            NB();

            if (data.Controller != null)
            {
                if (data.Controller.DB != null)
                {
                    data.Controller.DB.U();
                }
                data.Controller = null;
            }

            this.VC(form);
        }

        /// <summary>
        /// Requires a controller with a form, throwing otherwise, then calls S() and throws if JB()
        /// returns false.
        /// </summary>
        public void AD()
        {
            NB();

            if (data.Controller == null || data.Controller.DB == null)
            {
                throw new Exception(BID.B(1132100));
            }

            data.Controller.DB.S();
            if (data.Controller.JB() == false)
            {
                throw new Exception(BID.B(1132077));
            }
        }
        /// <summary>
        /// Pads the specified tables with an empty row if they are empty
        /// </summary>
        private void PadTables(DataTableCollection tables)
        {
            // A null collection is accepted because MD can be null.
            if (tables == null) return;
            foreach (DataTable tb in tables)
            {
                if (tb.Rows.Count == 0)
                {
                    // Check to see if the row exists, if not add an empty one
                    DataRow dr = tb.NewRow();
                    // Each empty table takes its group number from the first row of BID.B(1881),
                    // so that table needs a row before padding begins.
                    int tqNum = System.Convert.ToInt32(ND(BID.B(1881)).Rows[this.rowIndex][BID.B(2620)]);
                    foreach (DataColumn dc in tb.Columns)
                    {
                        if (dc.DataType.ToString().Equals("System.Double"))
                        {
                            dr[dc.ColumnName] = 0.0;
                        }

                        if (dc.DataType.ToString().Equals("System.Int32"))
                        {
                            dr[dc.ColumnName] = 0;
                        }
                    }
                    dr[BID.B(2620)] = tqNum;
                    tb.Rows.Add(dr);
                    // AcceptChanges marks the padding row unchanged.
                    tb.AcceptChanges();
                }
                else
                {
                    // Non-empty tables keep their values; only null Double and Int32 cells are
                    // zeroed, checked by ordinal.
                    foreach (DataRow dr in tb.Rows)
                    {
                        foreach (DataColumn dc in tb.Columns)
                        {
                            if (dr.IsNull(dc.Ordinal))
                            {
                                if (dc.DataType.ToString().Equals("System.Double"))
                                {
                                    dr[dc.ColumnName] = 0.0;
                                }

                                if (dc.DataType.ToString().Equals("System.Int32"))
                                {
                                    dr[dc.ColumnName] = 0;
                                }
                            }
                        }
                    }
                }
                RaiseQDataChanged(tb.TableName);
            }
            // Handlers are reattached only after every table is padded, as in SB's load branch.
            foreach (DataTable tb in tables)
            {
                if (HasRowIdColumn(tb)) {
                    try {
                        tb.ColumnChanged -= OnIndexedColumnChanged;
                    } catch (Exception) {
                    }
                    tb.ColumnChanged += new DataColumnChangeEventHandler(OnIndexedColumnChanged);
                } else {
                    try {
                        tb.ColumnChanged -= OnColumnChanged;
                    } catch (Exception) {
                    }
                    tb.ColumnChanged += new DataColumnChangeEventHandler(OnColumnChanged);
                }
            }
        }

        /// <summary>
        /// Writes the group number into every row of both collections with eventsDisabled on, then
        /// restores the earlier value. With forceEvents set the handlers still raise O for each
        /// cell.
        /// </summary>
        private void SetGroupNumber(int groupNumber)
        {
            bool previous = eventsDisabled;
            eventsDisabled = true;
            foreach (DataTable tb in this.LD)
            {
                foreach (DataRow dr in tb.Rows)
                {
                    dr[BID.B(2620)] = groupNumber;
                }
            }
            if (MD != null)
            {
                foreach (DataTable tb in this.MD)
                {
                    foreach (DataRow dr in tb.Rows)
                    {
                        dr[BID.B(2620)] = groupNumber;
                    }
                }
            }
            eventsDisabled = previous;
        }

        /// <summary>
        /// Releases the instance: validators dropped, the partner group removed through RGD.VB when
        /// grouped, then this group, J and K reset, the store disposed and data nulled. The
        /// partner's number is read before data goes away, since TE reads through it. Afterwards ED
        /// is false and members that read data directly throw.
        /// </summary>
        public void DD()
        {
            // Clear all HashTables associated with this table
            if (validators != null)
            {
                validators.Clear();
                validators = null;
            }

            // Clear instance of TaxForm and DataSet
            if (data != null)
            {
                // Check to see if this was temporary so it can be deleted
                if (data.Rep.WG == true)
                {
                    int groupNumber = TE(BID.B(1881), BID.B(47391));
                    RGD.VB(groupNumber);
                }
                RGD.VB(J);
                J = -1;
                K = -1;
                data.Rep.PG = null;
                data.Rep.Dispose();
                data.Rep = null;
                this.data = null;
            }
            System.GC.Collect();
        }
        /// <summary>
        /// False after DD and on an instance made by CB.
        /// </summary>
        public bool ED
        {
            get
            {
                return (data != null);
            }
        }

        public int FD()
        {
            return RGD.XB();
        }

        public int GD(int groupNumber)
        {
            return RGD.BC(groupNumber);
        }

        /// <summary>
        /// Only when grouped, calls RGD.BC with the group number in column BID.B(47391).
        /// </summary>
        public void HD()
        {
            if (data.Rep.WG == false) return;
            int groupNumber = TE(BID.B(1881), BID.B(47391));
            int z = RGD.BC(groupNumber);
        }

        public bool ID(int groupNumber)
        {
            return RGD.YB(groupNumber);
        }

        #region [ private properties ]

        public bool JD
        {
            get
            {
                return this.wizardMode;
            }
            set
            {
                wizardMode = value;
            }
        }

        /// <summary>
        /// The store typed as TaxDataRep; throws when data is null.
        /// </summary>
        public TaxDataRep KD
        {
            get 
            { 
                return data.Rep;
            }
        }

        /// <summary>
        /// Tables that get default rows, handlers and group numbers; MD's collection can be null,
        /// so callers test it first.
        /// </summary>
        public DataTableCollection LD
        {
            get
            {
                return data.Rep.YG();
            }
        }
        public DataTableCollection MD
        {
            get
            {
                return data.Rep.ZG();
            }
        }

        /// <summary>
        /// Null after DD or on a CB instance; otherwise whatever the store's AH returns, which
        /// callers such as PadTables and MC use without a null check.
        /// </summary>
        public DataTable ND(string tableName)
        {
            if (data == null) return null;
            return data.GetTable(tableName);
        }

        # endregion // endregion of private properties

        /// <summary>
        /// Plain tables: if eventsDisabled or wizardMode is on and forceEvents is off, nothing is
        /// raised, and with eventsDisabled on a change to the tracked table is recorded for
        /// TD(string). Otherwise O is raised with index -1; N follows, with the store marked
        /// changed first, only when both flags are off. Example: eventsDisabled on with forceEvents
        /// on raises O alone.
        /// </summary>
        private void OnColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (eventsDisabled || wizardMode)
            {
                if(forceEvents == false) 
                {
                    if (eventsDisabled)
                    {
                        if (string.IsNullOrEmpty(this.trackedTableName) == false)
                        {
                            if (this.trackedTableName.Equals(e.Row.Table.TableName))
                            {
                                this.trackedTableChanged = true;
                            }
                        }
                    }
                    return;
                }
            }

            UGD gg = new UGD(e.Row.Table.TableName, e.Column.ColumnName, -1, e.Row[e.Column.ColumnName]);
            OnEventChanged2(gg);
            if (eventsDisabled || wizardMode) return;
            data.Rep.XG = true;
            OnEventChanged(gg);
        }

        /// <summary>
        /// Same rules for tables with a row-id column, without the tracked-table bookkeeping, so
        /// TD(string) never sees changes to these tables.
        /// </summary>
        private void OnIndexedColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (eventsDisabled || wizardMode)
            {
                if (forceEvents == false)
                {
                    return;
                }
            }
            // Rows whose row-id or group cell is still null are ignored; otherwise the UGD index
            // is the row-id value.
            if (e.Row.IsNull(BID.B(3114)) || (e.Row.IsNull(BID.B(2620)))) return;
            UGD gg = new UGD(e.Row.Table.TableName, e.Column.ColumnName, Convert.ToInt32(e.Row[BID.B(3114)]), e.Row[e.Column.ColumnName]);
            OnEventChanged2(gg);
            if (eventsDisabled || wizardMode) return;
            data.Rep.XG = true;
            OnEventChanged(gg);
        }

        /// <summary>
        /// Empty body; SB's createNew branch attaches it to tables with a row-id column.
        /// </summary>
        private void OnRowDeleted(object sender, DataRowChangeEventArgs e)
        {
        }
        /// <summary>
        /// true when disabling onEvent changes
        /// </summary>
        public bool RD
        {
            get
            {
                return this.eventsDisabled;
            }
            // Setting false calls RGD.JB(this) every time, even when suppression was already off;
            // setting true has no other effect.
            set
            {
                eventsDisabled = value;
                if (eventsDisabled == false)
                {
                    RGD.JB(this);
                }
            }
        }

        /// <summary>
        /// Plain suppression: forceEvents off, so neither O nor N is raised.
        /// </summary>
        public void SD()
        {
            SD(false);
        }
        /// <summary>
        /// With force true, O still fires during suppression.
        /// </summary>
        public void SD(bool force)
        {
            forceEvents = force;
            RD = true;
        }

        /// <summary>
        /// Turns suppression off but leaves forceEvents on.
        /// </summary>
        public void TD()
        {
            forceEvents = true;
            RD = false;
        }

        /// <summary>
        /// Starts tracking one table. Does nothing when suppression is already on, so an outer
        /// tracked table stays in place.
        /// </summary>
        public void SD(string tableName)
        {
            if (RD) 
            {
                return;
            }
            forceEvents = false;
            RD = true;
            trackedTableChanged = false;
            this.trackedTableName = tableName;
        }

        /// <summary>
        /// Ends tracking. Without a tracked table it returns at once; otherwise it turns
        /// suppression off (calling RGD.JB), raises Q through XD only if a change to the tracked
        /// table was seen and tableName matches it, and clears the tracking either way. Example:
        /// SD("T"), one write to T, TD("T") raises Q once; TD("U") raises nothing but still ends
        /// tracking. Changes are recorded only while forceEvents is off and only for tables without
        /// a row-id column.
        /// </summary>
        public void TD(string tableName)
        {
            if (string.IsNullOrEmpty(trackedTableName))
            {
                return;
            }

            forceEvents = true;
            RD = false;
            if (trackedTableChanged)
            {
                if (tableName.Equals(this.trackedTableName))
                {
                    XD(tableName);
                }
            }
            trackedTableChanged = false;
            this.trackedTableName = "";
        }

        public bool UD
        {
            get
            {
                return this.forceEvents;
            }
            set
            {
                forceEvents = value;
            }
        }

        /// <summary>
        /// Suppresses with force on, then does the same for the partner RGD.ZB(HC) returns. The
        /// early return when already suppressed stops the calls bouncing back and forth between the
        /// two partners.
        /// </summary>
        public void VD()
        {
            if (eventsDisabled == true){
                return;
            }
            forceEvents = true;
            eventsDisabled = true;
            if (GC == true)
            {
                if (HC != -1)
                {
                    ZGD tq = RGD.ZB(HC);
                    tq.VD();
                }
            }
        }

        /// <summary>
        /// Counterpart of VD: calls RGD.HB(this) while suppression is still on, turns suppression
        /// and force off, then does the same for the partner; the early return ends the
        /// back-and-forth.
        /// </summary>
        public void WD()
        {
            if (eventsDisabled == false)
            {
                return;
            }
            RGD.HB(this);
            forceEvents = false;
            eventsDisabled = false;
            if (GC == true)
            {
                if (HC != -1)
                {
                    ZGD tq = RGD.ZB(HC);
                    tq.WD();
                }
            }
        }

        /// <summary>
        /// Raises Q through HWGB.B when subscribed; TD(string) and YD call it.
        /// </summary>
        public void XD(string tableName)
        {          
            if (deleteRows != null)
            {
                HWGB.B(deleteRows, this, tableName);
            }
        }

        /// <summary>
        /// Raises N directly with a caller-built UGD, bypassing suppression, O and the changed
        /// flag.
        /// </summary>
        public void XD(string tableName, string columnName, int index, string value)
        {
            UGD gg = new UGD(tableName, columnName, index, value);
            OnEventChanged(gg);
        }

        /// <summary>
        /// Raises Q for each name in the controller's AB list, then for the OO() value of each SPC
        /// in BB. The BB names are copied into sc before any Q is raised, and eventsDisabled is on
        /// during those calls and false afterwards. Nothing happens without a controller.
        /// </summary>
        public void YD()
        {
            if (data.Controller == null)
            {
                return;
            }
            foreach (string emp in data.Controller.AB)
            {
                XD(emp);
            }
            if (data.Controller.BB != null)
            {
                StringCollection sc = new StringCollection();

                eventsDisabled = true;
                foreach (SPC ps in data.Controller.BB)
                {
                    sc.Add(ps.OO());
                }
                foreach (string art in sc)
                {
                    XD(art);
                }
                eventsDisabled = false;
            }
        }
        public bool ZD(string tableName, string columnName)
        {
            for (int i = 0; i < tableColumnPairs.GetLength(0); i++ )
            {
                if (tableColumnPairs[i, 0].Equals(tableName))
                {
                    if (tableColumnPairs[i, 1].Equals(columnName))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Writes to the first row, with the same conversion and change rules as the indexed
        /// overload.
        /// </summary>
        public void AE(string tableName, string columnName, object value)
        {
            SetValue(data, tableName, columnName, 0, value);
        } 
        
        /// <summary>
        /// Index 0 or less writes the first row; a positive index writes the row whose row-id
        /// equals it, appending rows as needed. Any exception is swallowed inside SetValue.
        /// </summary>
        public void AE(string tableName, string columnName, int index, object value)
        {
			SetValue(data,tableName,columnName,index,value);
        }
        /// <summary>
        /// Calls the table-based SetValue directly, so exceptions it throws reach the caller.
        /// </summary>
        public void AE(DataTable table, string columnName, int index, object value)
		{
			SetValue(data,table,columnName,index,value);
		}

        /// <summary>
        /// Writes through the instance RGD.ZB returns for the group, under that instance's own
        /// suppression and change rules.
        /// </summary>
        public void AE(int groupNumber, string tableName, string columnName, int index, object value)
        {
            ZGD tq = RGD.ZB(groupNumber);
            tq.AE(tableName, columnName, index, value);
        }

        /// <summary>
        /// A negative group number does nothing; otherwise writes the first row of the group's
        /// instance.
        /// </summary>
        public void AE(int groupNumber, string tableName, string columnName, object value)
        {
            if (groupNumber < 0) return;
            ZGD tq = RGD.ZB(groupNumber);
            tq.AE(tableName, columnName, 0, value);
        }

        /// <summary>
        /// Any exception while writing, including one from the table overload, is caught and the
        /// call returns normally.
        /// </summary>
        private void SetValue(DataHolder holder, string tableName, string columnName, int index, object value)
        {
            try
            {
                if (holder == null)
                {
                    return;
                }
                DataTable table = holder.GetTable(tableName);
                SetValue(holder, table, columnName, index, value);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// this method is called when assigning or writing
        /// any change made to the current data
        /// </summary>
        private void SetValue(DataHolder holder, DataTable table, string columnName, int index, object value)
        {
            if (holder == null)
            {
                return;
            }
            // A null value writes nothing; an empty string is the way to set a numeric cell to
            // zero.
            if (value == null)
            {
                return;
            }
            if (table == null)
            {
                return;
            }
            object originalValue = value;
            string tableName = table.TableName;
            string eF = "";
            try
            {
                eF = table.Columns[columnName].DataType.ToString();
                // Empty text becomes the column's zero: "" stores 0.0 in a Double column, 0 in an
                // Int32 column, and a zero short in the column type named by BID.B(1128792). A
                // missing column throws inside the try and the method returns without writing.
                if (originalValue.ToString().Length == 0)
                {
                    switch (eF)
                    {
                        case "System.Double":
                            originalValue = 0.0;
                            break;
                        case "System.Int32":
                            originalValue = 0;
                            break;
                        default:
                            if (eF.Equals(BID.B(1128792)))
                            {
                                originalValue = (short) 0;
                            }
                            break;
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
            // Columns whose type name equals BID.B(1052125) get the value's trimmed text. When
            // instead the value's own type has that name, every BID.B(1064666) is removed and the
            // text is parsed into the column's type, with zero on failure: "abc" into an Int32
            // column stores 0, " 12 " stores 12.
            if (eF.Equals(BID.B(1052125))){
                originalValue = originalValue.ToString().Trim();
            }

			else if (originalValue.GetType().ToString().Equals(BID.B(1052125))){
					
				string origCleaned = originalValue.ToString().Replace( BID.B(1064666),"");
			
				switch (eF){
					case "System.Double":
						double origD = 0;
						if(!Double.TryParse(origCleaned, out origD))
						{
							originalValue = 0.0;
						}
						else
						{
							originalValue = origD;
						}
						break;
					case "System.Int32":
						int origI = 0;
						if(!Int32.TryParse(origCleaned, out origI))
						{
							originalValue = 0;
						}
						else
						{
							originalValue = origI;
						}
						break;
					default:
						if (eF.Equals(BID.B(1128792)))
						{
							short orig = 0;
							if(!Int16.TryParse(origCleaned, out orig))
							{
								originalValue = (short) 0;
							}
							else
							{
								originalValue = orig;
							}
						}
						break;
				}
			}

            #region [ check if the value has changed ]
            // Unchanged values stop here, before the changed flag or any event: writing 5 where
            // the cell holds 5 does nothing. Because GetValue returns the column's zero for a
            // missing row-id, writing 0.0 to a Double column at an index with no row creates no
            // row either. A boxed Int32 0 and a Double 0.0 never compare equal.
            object curVal = this.GetValue(holder, table, columnName, index);
			
			if (curVal.Equals(originalValue)){
                return;
            }
			
			#endregion
			
			#region [ Assign value to generic DataTable ]

            // Marked before the write, so the store counts as changed even if the write below does
            // not happen.
            data.Rep.XG = true;

            if (table != null)
            {
                if (table.Columns[columnName] != null)
                {
                    // A new group number in table BID.B(1881) is copied to the first row of every
                    // table in both collections with suppression on, instead of writing just that
                    // one cell.
                    if (columnName.Equals(BID.B(2620)) && tableName.Equals(BID.B(1881)))
                    {
                        bool orig_rd = eventsDisabled;
                        eventsDisabled = true;
                        DataTableCollection dtc = holder.Rep.YG();
                        foreach (DataTable tb in dtc)
                        {
                            tb.Rows[this.rowIndex][BID.B(2620)] = originalValue;
                        }
                        dtc = holder.Rep.ZG();
                        if (dtc != null)
                        {
                            foreach (DataTable tb in dtc)
                            {
                                tb.Rows[this.rowIndex][BID.B(2620)] = originalValue;
                            }
                        }
                        eventsDisabled = orig_rd;
                    }
                    else if (index > 0)
                    {
                        #region [ adds rows to the end ]
                        // A positive index addresses the row whose row-id equals it. The row at
                        // position index is tried first; otherwise every row is scanned and all
                        // rows with that id are written.
                        bool setOnce = false;
                        if (index < table.Rows.Count)
                        {
                            if (index == (int)table.Rows[index][BID.B(3114)])
                            {
                                setOnce = true;
                                table.Rows[index][columnName] = originalValue;
                            }
                        }
                        if (setOnce == false)
                        {
                            foreach (DataRow goodDataRow in table.Rows)
                            {
                                if (index == (int)goodDataRow[BID.B(3114)])
                                {
                                    setOnce = true;
                                    goodDataRow[columnName] = originalValue;
                                }
                            }
                        }
                        #endregion
                        // No row has the id: rows are appended from the current count up to index,
                        // each zero-filled with the first row's group and its position as id, and
                        // the value goes into the last one. Example: two rows and index 4 append
                        // ids 2, 3 and 4 and write into id 4. With more rows than index but none
                        // carrying the id, the loop doesn't run and nothing is written.
                        if (setOnce == false)
                        {
                            try
                            {
                                bool orig_rd = eventsDisabled;
                                eventsDisabled = true;
                                DataRow dr = null;
                                for (int rowCount = table.Rows.Count; rowCount <= index; rowCount++)
                                {
                                    dr = table.NewRow();
                                    foreach (DataColumn dc in table.Columns)
                                    {
                                        if (dc.DataType.ToString().Equals("System.Double"))
                                        {
                                            dr[dc.ColumnName] = 0.0;
                                        }

                                        if (dc.DataType.ToString().Equals("System.Int32"))
                                        {
                                            dr[dc.ColumnName] = 0;
                                        }
                                    }
                                    dr[BID.B(2620)] = table.Rows[0][BID.B(2620)];
                                    dr[BID.B(3114)] = rowCount;
                                    table.Rows.Add(dr);
                                }
                                // Suppression is restored before the final cell write, so that
                                // write raises the change events as usual.
                                eventsDisabled = orig_rd;
                                if (dr != null) dr[columnName] = originalValue;
                            }
                            catch (Exception)
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Index 0 or below writes the first row.
                        table.Rows[this.rowIndex][columnName] = originalValue;
                    }
                    // AcceptChanges commits every write at once, so rows never stay in an added or
                    // modified state.
                    table.AcceptChanges();
                }
            }

            #endregion
        }

        /// <summary>
        /// Runs only when not already running, when grouped, and when state equals BID.B(1124);
        /// calls RGD.KB(this), RGD.OB(state) and RGD.LB(this) in that order with updatingGroup set,
        /// so a call that comes back to BE during them returns at once. Exceptions are swallowed
        /// and the flag is cleared either way.
        /// </summary>
        public void BE(string state)
        {
            if (updatingGroup) return;
            if (GC == false) return;
            if (state.Equals(BID.B(1124)) == false) return;
            try
            {
                updatingGroup = true;
                RGD.KB(this);
                RGD.OB(state);
                RGD.LB(this);
            }
            catch (Exception)
            {
                updatingGroup = false;
            }
            updatingGroup = false;
        }

        /// <summary>
        /// Counts rows whose group cell equals this instance's group, read from the first row of
        /// the table WJY.C returns; 0 when the table is missing. Both group cells must hold Int32
        /// values for the casts.
        /// </summary>
        public int CE(string tableName)
        {
            int retVal = 0;
            DataTable dt = ND(tableName);
            if (dt == null)
            {
                return retVal;
            }
            int myGroup = (int) WJY.C(this.data.Rep).Rows[this.rowIndex][BID.B(2620)];
            foreach (DataRow dr in dt.Rows)
            {
                if (myGroup == (int)dr[BID.B(2620)])
                {
                    retVal++;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Adds code as a new row unless a row already holds it. The new id is one past the largest
        /// id seen: ids 0, 3 and 1 give 4, and a table with no rows gives 1. The row is added
        /// before its cells are set, so with events on each assignment can reach the change
        /// handlers.
        /// </summary>
        private void AddCode(string code, string tableName)
        {
            bool en = false;
            DataTable dt = ND(tableName);
            int maxID = 0;
            foreach (DataRow dr in dt.Rows)
            {
                if (dr[BID.B(3192)].ToString().Equals(code))
                {
                    en = true;
                    break;
                }
                else
                {
                    int tinc = Convert.ToInt32(dr[BID.B(3114)]);
                    if (tinc > maxID)
                    {
                        maxID = tinc;
                    }
                }
            }
            if (en == false)
            {
                DataRow dr = dt.NewRow();
                dt.Rows.Add(dr);
                dr[BID.B(2620)] = J;
                dr[BID.B(3114)] = maxID + 1;
                dr[BID.B(3192)] = code;
                dt.AcceptChanges();
            }
        }
        /// <summary>
        /// Removes only the first row holding code; the cell is blanked first, which reaches the
        /// change handlers when events are on, and the loop stops right after removal because the
        /// collection has changed.
        /// </summary>
        private void RemoveCode(string code, string tableName)
        {
            DataTable dt = ND(tableName);
            foreach (DataRow dr in dt.Rows)
            {
                if (dr[BID.B(3192)].ToString().Equals(code))
                {
                    dr[BID.B(3192)] = "";
                    dt.Rows.Remove(dr);
                    dt.AcceptChanges();
                    break;
                }
            }
        }
        /// <summary>
        /// FE, GE and HE add to three fixed tables; IE, JE and KE remove from the same tables, and
        /// ME, NE and OE list their codes.
        /// </summary>
        public void FE(string code)
        {
            AddCode(code, BID.B(1802));
        }
        public void GE(string code)
        {
            AddCode(code, BID.B(1960));
        }
public void HE(string code){AddCode(code,BID.B(2551));}
        public void IE(string code)
        {
            RemoveCode(code, BID.B(1802));
        }
        public void JE(string code)
        {
            RemoveCode(code, BID.B(1960));
        }
public void KE(string code){RemoveCode(code,BID.B(2551));}
        /// <summary>
        /// returns the codes stored in the specified table
        /// </summary>
        public StringCollection LE(string tableName)
        {
            // One entry per row in row order, blanks and duplicates included; a missing table
            // throws.
            StringCollection retVal = new StringCollection();
            DataTable dt = ND(tableName);
            foreach (DataRow dr in dt.Rows)
            {
                retVal.Add(dr[BID.B(3192)].ToString());
            }
            return retVal;
        }
        public StringCollection ME()
        {
            return LE(BID.B(1802));
        }
        public StringCollection NE()
        {
            return LE(BID.B(1960));
        }
public StringCollection OE(){return LE(BID.B(2551));}
        /// <summary>
        /// A cell that is not a boxed Int32 falls back to QE and is truncated toward zero: 2.9
        /// gives 2 and -2.9 gives -2.
        /// </summary>
        public int PE(string tableName, string columnName)
        {
            try
            {
                return (int)UE(tableName, columnName);
            }
            catch (Exception)
            {
                return (int)QE(tableName, columnName);
            }
        }
        public int PE(string tableName, string columnName, int index)
        {
            try
            {
                return (int)UE(tableName, columnName, index);
            }
            catch (Exception)
            {
                return (int)QE(tableName, columnName, index);
            }
        }

        /// <summary>
        /// Excluded tables give 0. A cell that is not a boxed Double is read again and parsed as
        /// text: an Int32 5 gives 5.0, and text that doesn't parse gives 0.
        /// </summary>
        public double QE(string tableName, string columnName)
        {
            try
            {
                if (IsExcluded(tableName))
                {
                    return 0;
                }
                return (double)UE(tableName, columnName);
            }
            catch (Exception)
            {
                double retVal = 0;
                double.TryParse(UE(tableName, columnName).ToString(), out retVal);
                return retVal;
            }
        }

        /// <summary>
        /// No parsing fallback: anything but a boxed Double, such as an Int32 5, gives 0.0.
        /// </summary>
        public double QE(DataTable table, string columnName)
        {
            try
            {
                return (double)UE(table, columnName);
            }
            catch (Exception)
            {
                return 0.0;
            }
        }

        /// <summary>
        /// Reads through the group's instance; anything but a boxed Double gives 0.0.
        /// </summary>
        public double QE(int groupNumber, string tableName, string columnName)
        {
            try
            {
                return (double)UE(groupNumber, tableName, columnName);
            }
            catch (Exception)
            {
                return 0.0;
            }
        }

        /// <summary>
        /// Sums column BID.B(5278) over indexes 0 to CE - 1; index 0 reads the first row, the
        /// others read rows by row-id, and CE is recounted on each pass.
        /// </summary>
        public double RE(string tableName)
        {
            double ts = 0.0;
            for (int v = 0; v < CE(tableName); v++)
            {
                ts += QE(tableName, BID.B(5278), v);
            }
            return ts;
        }

        /// <summary>
        /// Empty string on any failure, including a group without an instance.
        /// </summary>
        public string SE(int groupNumber, string tableName, string columnName)
        {
            try
            {
                return UE(groupNumber, tableName, columnName).ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        ///<summary> 
        ///Returns the double value of a column in the row with the specified index of a table. 
        ///</summary> 
        public double QE(string tableName, string columnName, int index)
        {
            // Excluded tables and non-Double cells both give 0.0; there is no text parsing here.
            try
            {
                if (IsExcluded(tableName))
                {
                    return 0.0;
                }
                return (double)GetValue(data, tableName, columnName, index);
            }
            catch (Exception)
            {
                return 0.0;
            }
        }

        public double QE(DataTable table, string columnName, int index)
        {
            try
            {
                return (double)GetValue(data, table, columnName, index);
            }
            catch (Exception)
            {
                return 0.0;
            }
        }

        /// <summary>
        /// Convert.ToInt32 rounds Double cells to the nearest integer, halves to even, so 2.5 gives
        /// 2 and 3.5 gives 4; text that doesn't convert, and excluded tables, give 0.
        /// </summary>
        public int TE(string tableName, string columnName, int index)
        {
            try
            {
                if (IsExcluded(tableName))
                {
                    return 0;
                }
                return Convert.ToInt32(GetValue(data, tableName, columnName, index));
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Same conversion applied to the first row.
        /// </summary>
        public int TE(string tableName, string columnName)
        {
            try
            {
                if (IsExcluded(tableName))
                {
                    return 0;
                }
                return Convert.ToInt32(GetValue(data, tableName, columnName));
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// No null check on the instance RGD.ZB returns.
        /// </summary>
        public int TE(int groupNumber, string tableName, string columnName)
        {
            ZGD tq = RGD.ZB(groupNumber);
            return tq.TE(tableName, columnName);
        }

        /// <summary>
        /// Empty string for excluded tables and on any failure.
        /// </summary>
        public string SE(string tableName, string columnName, int index)
        {
            try
            {
                if (IsExcluded(tableName))
                {
                    return "";
                }
                return GetValue(data, tableName, columnName, index).ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Null cells come back as an empty string, since the text of DBNull is empty; a missing
        /// table or column gives GetValue's fallback text.
        /// </summary>
        public string SE(string tableName, string columnName)
        {
            if (IsExcluded(tableName))
            {
                return "";
            }
            return GetValue(data, tableName, columnName).ToString();
        }

        /// <summary>
        /// Reads through the group's instance, including that instance's exclusions.
        /// </summary>
        public object UE(int groupNumber, string tableName, string columnName, int index)
        {
            ZGD tq = RGD.ZB(groupNumber);
            return tq.UE(tableName, columnName, index);
        }
        
        public object UE(int groupNumber, string tableName, string columnName)
        {
            ZGD tq = RGD.ZB(groupNumber);
            return tq.UE(tableName, columnName);
        }

        /// <summary>
        /// Any failure, such as a null holder, gives an empty string.
        /// </summary>
        private object GetValue(DataHolder holder, string tableName, string columnName, int index)
        {
            try
            {
                return GetValue(holder, holder.GetTable(tableName), columnName, index);
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Index -1 or 0 reads the first row. Other indexes are row-ids: the row at that position
        /// is used when its id matches, otherwise all rows are scanned; ids 0, 2, 5 with index 5
        /// miss the quick check and are found by the scan. A missing id gives the column's zero, or
        /// "" for other types, and any exception, such as a non-Int32 row-id, gives "".
        /// </summary>
        private object GetValue(DataHolder holder, DataTable table, string columnName, int index)
        {
            try
            {
                if (table == null)
                {
                    return "";
                }
                if (index == -1 || index == 0)
                {
                    return table.Rows[0][columnName];
                }
                if (index < table.Rows.Count && index == (int)table.Rows[index][BID.B(3114)])
                {
                    return table.Rows[index][columnName];
                }
                foreach (DataRow dr in table.Rows)
                {
                    if (index == (int)dr[BID.B(3114)])
                    {
                        return dr[columnName];
                    }
                }
                if (table.Columns[columnName].DataType == typeof(Double))
                {
                    return 0.0;
                }
                else if (table.Columns[columnName].DataType == typeof(Int32))
                {
                    return 0;
                }
                else
                {
                    return "";
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Write-only; WE is the only reader.
        /// </summary>
        public DataTable VE
        {
            set
            {
                fieldMap = value;
            }
        }

        /// <summary>
        /// tableName plays no part: the first row whose BID.B(1044182) cell equals name supplies a
        /// table name and a column name, and the first-row value there is returned; 0.0 without a
        /// map or a matching row.
        /// </summary>
        public object WE(string tableName, string name)
        {
            if (this.fieldMap == null)
            {
                return 0.0;
            }
            foreach (DataRow dr in this.fieldMap.Rows)
            {
                if (dr[BID.B(1044182)].Equals(name))
                {
					return UE(dr[BID.B(1044171)].ToString(), dr[BID.B(1044115)].ToString());
                }
            }
            return 0.0;
        }

        /// <summary>
        /// Adds a name once; repeated names are ignored.
        /// </summary>
        public void XE(string tableName)
        {
            if (excludedTables == null)
            {
                excludedTables = new StringCollection();
            }
            if (excludedTables.Contains(tableName) == false)
            {
                int inc = excludedTables.Add(tableName);
            }
        }

        public void YE()
        {
            excludedTables = null;
        }

        private bool IsExcluded(string tableName)
        {
            if (excludedTables != null && excludedTables.Contains(tableName) == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Excluded tables report the column's zero, or "" for other types or a missing column,
        /// without reading the cell; other tables are read by row-id through GetValue.
        /// </summary>
        public object UE(string tableName, string columnName, int index)
        {
            if (excludedTables != null)
            {
                if (excludedTables.Contains(tableName))
                {
                    DataTable dt = this.data.GetTable(tableName);
                    if (dt.Columns.Contains(columnName))
                    {
                        DataColumn dc = dt.Columns[columnName];
                        if (dc.DataType == typeof(Double))
                        {
                            return 0.0;
                        }
                        else if (dc.DataType == typeof(Int32))
                        {
                            return 0;
                        }
                        else
                        {
                            return "";
                        }
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            return GetValue(data, tableName, columnName, index);
        }
        /// <summary>
        /// Does not check exclusions.
        /// </summary>
        public object UE(DataTable table, string columnName)
        {
            return GetValue(data, table, columnName);
        }
        /// <summary>
        /// Same exclusion rule as the indexed overload, reading the first row.
        /// </summary>
        public object UE(string tableName, string columnName)
        {
            if (excludedTables != null)
            {
                if (excludedTables.Contains(tableName))
                {
                    DataTable dt = this.data.GetTable(tableName);
                    if (dt.Columns.Contains(columnName))
                    {
                        DataColumn dc = dt.Columns[columnName];
                        if (dc.DataType == typeof(Double))
                        {
                            return 0.0;
                        }
                        else if (dc.DataType == typeof(Int32))
                        {
                            return 0;
                        }
                        else
                        {
                            return "";
                        }
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            return GetValue(data, tableName, columnName);
        }

        /// <summary>
        /// Reads the first row. On any failure, and only when A is set and prompting hasn't been
        /// switched off, a prompt is shown: Abort switches prompting off for every instance and
        /// falls through to BID.B(1043447), while Retry and Ignore return "" without reading again.
        /// With A off the result is BID.B(1043447).
        /// </summary>
        private object GetValue(DataHolder holder, DataTable table, string columnName)
        {
            try
            {
                return table.Rows[this.rowIndex][columnName];
            }
            catch (Exception)
            {
                if (ZGD.A == true && missingColumnPromptOff == false)
                {
                    DialogResult dr = MessageBox.Show(BID.B(1132203) 
                        + table.TableName
                        + BID.B(1132238) + columnName + BID.B(1132245)
                        , BID.B(1132278), MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Question);
                    if (dr == DialogResult.Abort) 
                    {
                        missingColumnPromptOff = true;
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            return BID.B(1043447);
        }

        /// <summary>
        /// A null holder gives ""; a missing table takes the same prompt path as a missing column;
        /// otherwise the table overload reads the cell.
        /// </summary>
        private object GetValue(DataHolder holder, string tableName, string columnName)
        {
            try
            {
                if (holder == null)
                {
                    return "";
                }
                DataTable dt = holder.GetTable(tableName);
                if (dt == null)
                {
                    if (ZGD.A == true && missingColumnPromptOff == false)
                    {
                        DialogResult dr = MessageBox.Show(BID.B(1132203)
                         + tableName
                         + BID.B(1132245)
                         , BID.B(1132278), MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Question);
                        if (dr == DialogResult.Abort)
                        {
                            missingColumnPromptOff = true;
                        }
                        else
                        {
                            return "";
                        }
                    }
                    return BID.B(1043447);
                }
                return GetValue(holder, dt, columnName);
            }
            catch (Exception)
            {
            }
            return BID.B(1043447);
        }

        /// <summary>
        /// Adds every non-null cell that is a boxed Double; other cells, and a missing column,
        /// throw inside the try and are skipped: 1.5, null and 2.0 give 3.5, and an Int32 4 adds
        /// nothing.
        /// </summary>
        public double AF(DataTable table, string columnName)
        {
            double tot = 0.0;
            for (int inc = 0; inc < table.Rows.Count; inc++)
            {
                try
                {
                    if (table.Rows[inc].IsNull(table.Columns[columnName]) == false)
                        tot += (double)table.Rows[inc][columnName];
                }
                catch (Exception)
                {
                }
            }
            return tot;
        }
        /// <summary>
        /// Excluded or missing tables give 0.
        /// </summary>
        public double AF(string tableName, string columnName)
        {
            if (IsExcluded(tableName))
            {
                return 0;
            }
            DataTable qp = ND(tableName);
            if (qp == null)
            {
                return 0.0;
            }
            return AF(qp, columnName);
        }

        /// <summary>
        /// True when the column's type name contains any of four fragments; false for a missing
        /// table or column.
        /// </summary>
        public bool BF(string tableName, string columnName)
        {
            DataTable dt = ND(tableName);
            if (dt != null)
            {
                if (dt.Columns[columnName] != null)
                {
                    string ts = dt.Columns[columnName].DataType.ToString();
                    if (ts.Contains(BID.B(1128107)) || ts.Contains(BID.B(1132309)) || ts.Contains(BID.B(1132316)) || ts.Contains(BID.B(1132331)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public void CF(object value, string name)
        {
            RGD.MB(value, name);
        }

        /// <summary>
        /// Calls IWGB.B only when a handler is subscribed.
        /// </summary>
        private void RaiseQDataChanged(string tableName)
        {
            if (qDataChanged != null)
            {
                IWGB.B(qDataChanged, this, tableName);	
            }
        }

        public void EF(NPC callback, OPC kind)
        {
            RGD.NB(callback, kind);
        }

        /// <summary>
        /// Dropping the table makes the next GF rebuild it, which also re-reads NC for the
        /// omegaEdit choice.
        /// </summary>
        public void FF()
        {
            if (validators != null)
            {
                validators.Clear();
                validators = null;
            }
        }

        #endregion // endregion of Public Methods

        #region [ Validation Regions ]

        /// <summary>
        /// Builds the validator table on first use, then looks up fieldName. One validator object
        /// is often registered under several keys, and indexed keys are a prefix followed by the
        /// index number.
        /// </summary>
        public SPC GF(string fieldName, int index)
        {
            #region [ start region / initialze local variables ]

            if (validators == null)
            {
                validators = new Hashtable();

                // Suppression stays on while building because the AE calls below write row-ids.
                bool previous = this.eventsDisabled;
                eventsDisabled = true;

                #region [ states ]

                {
                    HHD tq = new HHD(this);
                    validators.Add(BID.B(2060), tq);
                    validators.Add(BID.B(1742), tq);
                    validators.Add(BID.B(27), tq);
                }

                #endregion
                #region [ daysworked ]

                {
                    // DAYSWORKED
                    LHD vd = new LHD(this, 0);
                    validators.Add(BID.B(1369), vd);
                    validators.Add(BID.B(1384), vd);
                    validators.Add(BID.B(1399), vd);
                    validators.Add(BID.B(1414), vd);
                    // Writing row-id i at index i makes SetValue append missing rows: with only
                    // row 0 present, GetValue returns 0 for id 1, 1 differs, and a row with id 1
                    // is appended. After the loop each of the four tables holds ids 1 to 5.
                    for (int i = 1; i < 6; i++)
                    {
                        AE(BID.B(1369), BID.B(3114), i, i);
                        AE(BID.B(1384), BID.B(3114), i, i);
                        AE(BID.B(1399), BID.B(3114), i, i);
                        AE(BID.B(1414), BID.B(3114), i, i);
                        vd = new LHD(this, i);
                        validators.Add(BID.B(1132342) + i, vd);
                        validators.Add(BID.B(1132359) + i, vd);
                        validators.Add(BID.B(1132376) + i, vd);
                        validators.Add(BID.B(1132393) + i, vd);
                    }
                }

                #endregion

                #region [ hoursday / hours week ]

                // Decided once per build; a later NC change needs FF before GF sees it.
                bool omegaEdit = NC.Equals(BID.B(1043921));

                {
                    // WFD objects are held in this VFD variable, so a WFD is usable wherever a VFD
                    // is.
                    VFD wlk;

                    if (omegaEdit)
                    {
                        wlk = new WFD(this, 0);
                        validators.Add(BID.B(57193), wlk);
                        validators.Add(BID.B(57206), wlk);
                        validators.Add(BID.B(57219), wlk);
                        validators.Add(BID.B(57232), wlk);
                        validators.Add(BID.B(56897), wlk);
                    }
                    else
                    {
                        wlk = new VFD(this, 0);
                    }

                    validators.Add(BID.B(1429), wlk);
                    validators.Add(BID.B(1444), wlk);
                    validators.Add(BID.B(1459), wlk);
                    validators.Add(BID.B(1474), wlk);

                    // Ids 1 to 23 go into four tables, and from 18 also into BID.B(180). Below 18
                    // under omegaEdit, six more tables get the id and a WFD is registered under
                    // six extra keys; from 18 on a plain VFD is used either way. Each i gets a new
                    // validator under four keys, plus a fifth from 18.
                    for (int i = 1; i < 24; i++)
                    {
                        AE(BID.B(1429), BID.B(3114), i, i);
                        AE(BID.B(1444), BID.B(3114), i, i);
                        AE(BID.B(1459), BID.B(3114), i, i);
                        AE(BID.B(1474), BID.B(3114), i, i);
                        if (i >= 18) AE(BID.B(180), BID.B(3114), i, i);

                        if (omegaEdit == false || i >= 18)
                        {
                            wlk = new VFD(this, i);
                        }
                        else
                        {
                            AE(BID.B(57193), BID.B(3114), i, i);
                            AE(BID.B(57206), BID.B(3114), i, i);
                            AE(BID.B(57219), BID.B(3114), i, i);
                            AE(BID.B(57232), BID.B(3114), i, i);
                            AE(BID.B(1057678), BID.B(3114), i, i);
                            AE(BID.B(56897), BID.B(3114), i, i);

                            wlk = new WFD(this, i);
                            validators.Add(BID.B(1132410) + i, wlk);
                            validators.Add(BID.B(1132425) + i, wlk);
                            validators.Add(BID.B(1132440) + i, wlk);
                            validators.Add(BID.B(1132455) + i, wlk);
                            validators.Add(BID.B(1132470) + i, wlk);
                            validators.Add(BID.B(1132485) + i, wlk);

                        }
                        validators.Add(BID.B(1132516) + i, wlk);
                        validators.Add(BID.B(1132533) + i, wlk);
                        validators.Add(BID.B(1132550) + i, wlk);
                        validators.Add(BID.B(1132567) + i, wlk);
                        if (i >= 18)
                        {
                          validators.Add(BID.B(1132584) + i, wlk);
                        }
                    }
                }

                #endregion

                #region [ dayswork week | SHAREFTENDS ]

                {
                    // DAYSWORK WEEK
                    IHD yb = new IHD(this);
                    validators.Add(BID.B(1135), yb);
                    validators.Add(BID.B(1150), yb);
                    validators.Add(BID.B(1165), yb);
                    validators.Add(BID.B(1202), yb);
                    validators.Add(BID.B(1217), yb);

                    // Same pattern as the hours block: UAD objects held in a TAD variable when
                    // omegaEdit is on.
                    TAD wlk;
                    if (omegaEdit)
                    {
                        wlk = new UAD(this, 0);
                        validators.Add(BID.B(56997), wlk);
                        validators.Add(BID.B(56872), wlk);
                        validators.Add(BID.B(56926), wlk);
                    }
                    else
                    {
                        wlk = new TAD(this, 0);
                    }

                    validators.Add(BID.B(1641), wlk);
                    validators.Add(BID.B(1654), wlk);

                    // Ids 1 to 11 in two tables, and in three more under omegaEdit.
                    for (int i = 1; i < 12; i++)
                    {
                        AE(BID.B(1641), BID.B(3114), i, i);
                        AE(BID.B(1654), BID.B(3114), i, i);

                        if (omegaEdit)
                        {

                            AE(BID.B(56997), BID.B(3114), i, i);
                            AE(BID.B(56872), BID.B(3114), i, i);
                            AE(BID.B(56926), BID.B(3114), i, i);
                            wlk = new UAD(this, i);
                            validators.Add(BID.B(1132603) + i, wlk);
                            validators.Add(BID.B(1132616) + i, wlk);
                            validators.Add(BID.B(1132643) + i, wlk);
                        }
                        else
                        {
                            wlk = new TAD(this, i);
                        }
                        validators.Add(BID.B(1132672) + i, wlk);
                        validators.Add(BID.B(1132687) + i, wlk);
                    }
                }

                #endregion

                #region [ percent for week ]

                {
                    // PERCENT FOR WEEK
                    PHD gg = new PHD(this, 0);
                    validators.Add(BID.B(1667), gg);

                    // Ids 1 and 2, each with its own PHD.
                    for (int i = 1; i < 3; i++)
                    {
                        AE(BID.B(1667), BID.B(3114), i, i);
                        gg = new PHD(this, i);
                        validators.Add(BID.B(1132702) + i, gg);
                    }
                }

                #endregion

                #region [ pays days pays periods paydays ]

                {
                    // PAYS DAYS, PAY PERIODS PAYDAYS
                    NHD bb = new NHD(this);
                    validators.Add(BID.B(1593), bb);
                    validators.Add(BID.B(1606), bb);
                    validators.Add(BID.B(1619), bb);
                }

                #endregion

                #region [ moving ]

                {
                    // MOVING
                    AHD ii = new AHD(this);
                    validators.Add(BID.B(275), ii);
                    validators.Add(BID.B(321), ii);
                    validators.Add(BID.B(340), ii);
                }

                #endregion

                #region [ daily rate ]

                {
                    // DAILY RATE
                    OHD dr = new OHD(this);
                    validators.Add(BID.B(1632), dr);
                } 

                #endregion

                #region [ de rate ]

                {
                    // DE RATE
                    MHD dy = new MHD(this);
                    validators.Add(BID.B(1500), dy);
                    validators.Add(BID.B(1511), dy);
                }

                #endregion

                #region [ d_goyc ]

                {
                    // D_GOYC
                    JHD xa = new JHD(this);
                    validators.Add(BID.B(1265), xa);
                }

                #endregion

                #region [ d_nray ]

                {
                    // D_NRAY
                    KHD pa = new KHD(this);
                    validators.Add(BID.B(1298), pa);
                }

                #endregion

                // Restores the suppression state saved before building.
                eventsDisabled = previous;
            }
            #endregion

            SPC qr = null;
            // Index 0 skips the indexed key; a missing indexed key falls back to the plain key,
            // and the result is null when neither is present or the entry is not an SPC.
            if (index != 0)
            {
                qr = validators[fieldName + BID.B(1051540) + index] as SPC;
            }
            if (qr == null)
            {
                qr = validators[fieldName] as SPC;
            }
            return qr;
        }

        /// <summary>
        /// Builds a field name from kind and name with QPC.I and registers callback under it
        /// through RGD.NB.
        /// </summary>
        public void HF(NPC callback, OPC kind, string name)
        {
            string fieldName = QPC.I(kind, name);
            RGD.NB(fieldName, callback);
        }

        /// <summary>
        /// Same as HF, with QPC.J also taking subName into the field name.
        /// </summary>
        public void IF(NPC callback, OPC kind, string name, string subName)
        {
            string fieldName = QPC.J(kind, name, subName);
            RGD.NB(fieldName, callback);
        }

        #endregion // end validation regions 

        #region [ sub Classes ]

        /// <summary>
        /// Pairs the store with an optional controller; a new holder has a fresh SGD store and no
        /// controller.
        /// </summary>
        private sealed class DataHolder
        {
            public SGD Rep;
            public BQC Controller;
            public DataHolder()
            {
                Rep = new SGD();
                Controller = null;
            }

            /// <summary>
            /// Reads XG, the flag SetValue, ClearGroup and the change handlers set.
            /// </summary>
            public bool Changed
            {
                get
                {
                    return Rep.XG;
                }
            }
            /// <summary>
            /// Table lookup through the store's AH, used by ND, SetValue and GetValue.
            /// </summary>
            public DataTable GetTable(string tableName)
            {
                return this.Rep.AH(tableName);
            }
        }

        /// <summary>
        /// Event data for N and O: table name, column name, index (-1 from the plain handler, the
        /// row-id from the indexed handler, the caller's value from XD) and the cell's value read
        /// from the row.
        /// </summary>
        public sealed class UGD : EventArgs
        {
            public readonly string A;
            public readonly string B;
            public readonly int C;
            public readonly object D;
            public UGD(string tableName, string columnName, int index, object value)
            {
                this.A = tableName;
                this.B = columnName;
                this.C = index;
                this.D = value;
            }
        }
        #endregion

    #endregion // end class content
    
    #endregion // end class  declaration
    }
}
