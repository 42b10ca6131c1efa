/*
 * Holds the abstract base for objects that read the first row of a set of data tables from an
 * owner. It also has static routines that build one shared CRAXML.EfileType document, fill it with
 * T1EfileType entries, write it to disk and check it. The static routines share the fields C and
 * D, so calls must run in order: LR creates the document and its empty array, MR fills one slot at
 * a time, and NR serializes C to a file, then parses the text and hands it on for checking. KR
 * supplies a schema set loaded from resources embedded in this assembly.
 */
namespace A {
    using CRAXML = global::ZenleRex.TaxEngine.CRAXML;
    using System;
    using System.Data;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Schema;


    public abstract partial class SPC : RPC {

        private static int A = 0;
        private static string B = "";
        /// <summary>
        /// Shared document built by LR; every instance and static call in this process sees the
        /// same one, so a second LR call replaces it.
        /// </summary>
        private static  CRAXML.EfileType C;
        /// <summary>
        /// Most recent entry made by MR; the same object is also kept in C's array at the index MR
        /// was given.
        /// </summary>
        private static  CRAXML.T1EfileType D;
        public static bool E = false;
        private static string F = BID.B(1050156);
        public static string G = BID.B(1050173);
        private static int H = 8;
        private static int I = 6;
        private static int J = 3;
        private static int K = 8;
        private static int L = 0;
        /// <summary>
        /// Resource names in KR are this assembly name plus a suffix, so renaming the assembly
        /// changes which embedded schemas are found.
        /// </summary>
        protected static string M = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
        protected ZGD N;
        protected int O;
        protected ZenleRex.TaxEngine.TaxDataRep.XDB P;
        protected ZenleRex.TaxEngine.TaxDataRep.RDB Q;
        protected ZenleRex.TaxEngine.TaxDataRep.WDB R;
        protected ZenleRex.TaxEngine.TaxDataRep.YEB S;
        protected ZenleRex.TaxEngine.TaxDataRep.XEB T;
        protected ZenleRex.TaxEngine.TaxDataRep.VDB U;
        protected ZenleRex.TaxEngine.TaxDataRep.UDB V;
        protected ZenleRex.TaxEngine.TaxDataRep.AEB W;
        protected ZenleRex.TaxEngine.TaxDataRep.ABB X;
        protected ZenleRex.TaxEngine.TaxDataRep.SAB Y;
        protected ZenleRex.TaxEngine.TaxDataRep.RAB Z;
        protected ZenleRex.TaxEngine.TaxDataRep.ZAB AB;
        protected ZenleRex.TaxEngine.TaxDataRep.BEB BB;
        protected ZenleRex.TaxEngine.TaxDataRep.HAB CB;
        protected ZenleRex.TaxEngine.TaxDataRep.TDB DB;
        private static string[] KB = new string[]{ BID.B(1050218), BID.B(1050227), BID.B(1050234), BID.B(1050243), BID.B(1050252) };
        private static string[] LB = new string[]{ BID.B(1050261), BID.B(1050268), BID.B(1050275), BID.B(1050282), BID.B(1050289), BID.B(1045039), BID.B(1043926), BID.B(1050296), BID.B(1050303), BID.B(1050310), BID.B(1050317), BID.B(1050324), BID.B(1050331), BID.B(1050338), BID.B(1043940), BID.B(1050345), BID.B(1050352), BID.B(1050359), BID.B(1050366), BID.B(1050373), BID.B(1050382), BID.B(1050391), BID.B(1050400), BID.B(1050409), BID.B(1050418), BID.B(1050427), BID.B(1050436), BID.B(1050445), BID.B(1050454) };
        protected string IB = "";
        private short[] EB;
        private short[] FB;
        private short[] GB;
        private bool[] HB;
        private static  System.Data.DataSet JB = null;


        /// <summary>
        /// Each table comes from the owner's KD and is read at row O, which is 0. Each row is cast
        /// with as, so a row of another type leaves the field null, and an empty table throws.
        /// </summary>
        public SPC(ZGD owner) {
            N = owner;
            O = 0;
            Q = AKY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.RDB;
            R = ZJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.WDB;
            S = YJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.YEB;
            T = XJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.XEB;
            U = WJY.C(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.VDB;
            // Runs right after U is read; if the cast above gave null, this line throws
            // NullReferenceException.
            U.MC = ZGD.B;
            V = VJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.UDB;
            P = UJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.XDB;
            W = TJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.AEB;
            X = SJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.ABB;
            Y = RJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.SAB;
            Z = QJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.RAB;
            AB = PJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.ZAB;
            BB = OJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.BEB;
            CB = NJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.HAB;
            DB = MJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.TDB;
        }

        public abstract string OO();

        public static  System.Xml.Schema.XmlSchemaSet KR {
            // Builds a fresh set on every read by opening eight embedded resources; a missing
            // resource yields a null stream, and the reader constructor then throws.
            get {
                System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                System.Xml.Schema.XmlSchemaSet schemas = new System.Xml.Schema.XmlSchemaSet();

                System.IO.Stream stream = assembly.GetManifestResourceStream(M + BID.B(1043031));
                System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(stream);
                // A null target namespace makes the set use the targetNamespace declared in each
                // schema itself.
                schemas.Add(null, reader);

                stream = assembly.GetManifestResourceStream(M + BID.B(1043060));
                reader = new System.Xml.XmlTextReader(stream);
                schemas.Add(null, reader);

                stream = assembly.GetManifestResourceStream(M + BID.B(1043101));
                reader = new System.Xml.XmlTextReader(stream);
                schemas.Add(null, reader);

                stream = assembly.GetManifestResourceStream(M + BID.B(1043164));
                reader = new System.Xml.XmlTextReader(stream);
                schemas.Add(null, reader);

                stream = assembly.GetManifestResourceStream(M + BID.B(1043189));
                reader = new System.Xml.XmlTextReader(stream);
                schemas.Add(null, reader);

                stream = assembly.GetManifestResourceStream(M + BID.B(1043242));
                reader = new System.Xml.XmlTextReader(stream);
                schemas.Add(null, reader);

                stream = assembly.GetManifestResourceStream(M + BID.B(1043277));
                reader = new System.Xml.XmlTextReader(stream);
                schemas.Add(null, reader);

                stream = assembly.GetManifestResourceStream(M + BID.B(1043312));
                reader = new System.Xml.XmlTextReader(stream);
                schemas.Add(null, reader);

                return schemas;
            }
        }

        /// <summary>
        /// Must run before MR and NR. count sizes the entry array, and its slots stay null until MR
        /// fills them.
        /// </summary>
        public static  void LR(int count) {
            C = JKY.B();
            string number = RGD.Y + System.Convert.ToString(RGD.GB);
            HKY.B(C, IKY.B());
            GKY.B(DKY.B(C), RGD.V);
            FKY.B(DKY.B(C), RGD.V);
            EKY.B(DKY.B(C), CRAXML.EnvironmentCode.PR);
            // Keeps the last ten characters of number: a 14-character value gives Substring(4). A
            // value shorter than ten characters throws ArgumentOutOfRangeException.
            CKY.B(DKY.B(C), number.Substring(number.Length - 10));
            BKY.B(C, new CRAXML.T1EfileType[count]);
        }

        /// <summary>
        /// index must lie in 0..count-1 from the last LR call; reusing an index replaces the
        /// earlier entry in that slot.
        /// </summary>
        public static  void MR(int index) {
            D = LKY.B();
            KKY.B(C)[index] = D;
        }

        public static  void NR(string path) {
            // A null or empty path skips both writing and checking.
            if (string.IsNullOrEmpty(path))
                return;
            // FileMode.Create truncates any existing file at path.
            System.IO.FileStream fileStream = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
            System.IO.StreamWriter writer = new System.IO.StreamWriter(fileStream, System.Text.Encoding.GetEncoding(BID.B(1043337)));
            // The XML text is produced for the same encoding that the writer above uses.
            string xml = DV(C, System.Text.Encoding.GetEncoding(BID.B(1043337)));
            writer.Write(xml);
            writer.Flush();
            writer.Close();

            // The file is already written at this point, so it stays on disk even when parsing or
            // QR fails. Any failure is rethrown as a plain Exception whose message is a prefix
            // followed by the original message.
            try {
                System.Xml.XmlDocument document = BV(xml);
                QR(document);
            } catch (System.Exception ex) {
                throw new System.Exception(BID.B(1043358) + ex.Message);
            }
        }
    }
}
