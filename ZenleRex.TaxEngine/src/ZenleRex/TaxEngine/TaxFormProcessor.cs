/*
 * Serves as the base for per-form tax processors. The constructor binds typed fields to row zero
 * of many tables in the engine manager's DataCache, and subclasses implement ProcessForm against
 * those rows. It also builds slip barcode records. GenBarCodeDataForSFD writes a header, asks
 * GenBarCodeSFDStr to scan slip sources in a fixed order and produce the record for one chosen
 * slot, then prefixes the result with its length. SFDBarCodeCount and canGenBarCode decide whether
 * such barcodes apply. The row fields hold the cached DataRow objects themselves, so any write
 * through them changes the shared cache that other processors read.
 */
using System;
using System.Data;
namespace ZenleRex.TaxEngine
{
    ///<Sumary>
    /// Tax Form Processor base class
    ///</Sumary>
    public abstract partial class TaxFormProcessor : NetfileEfileHandlerInterface
    {
        /// <summary>
        /// Engine manager passed to the constructor. Every table lookup (DataCache, FindTable),
        /// every sibling processor lookup (GetProcessor) and every SetData call in this class goes
        /// through it.
        /// </summary>
        protected TaxEngineManager engMgr;
        /// <summary>
        /// Row index used for every single-row binding in the constructor and for the T777S lookup
        /// in GenBarCodeSFDStr.
        /// </summary>
        protected int rowId = 0;//always zero

        /// <summary>
        /// Typed views of cached rows. Each field assigned in the constructor points at the cache's
        /// own row object, so values set through it are seen by every other user of the cache.
        /// </summary>
        protected TaxDataRep.UserNetIncomeRow userNetIncome;
        protected TaxDataRep.UserFederalTaxRow userFederalTax;
        protected TaxDataRep.UserNetFederalTaxRow userNetFederalTax;
        protected TaxDataRep.UserTaxResultRow userTaxResult;
        protected TaxDataRep.UserTaxableIncomeRow userTaxableIncome;
        protected TaxDataRep.UserInfoRow userInfo;
        protected TaxDataRep.ForeignAddressRow foreignAddress;
        protected TaxDataRep.UserIncomeRow userIncome;
        protected TaxDataRep.UserSchedule11Row userSchedule11;
        protected TaxDataRep.UserSchedule2Row userSchedule2;
        protected TaxDataRep.UserFedWorkSheetRow userFedWorkSheet;

        protected TaxDataRep.PWSRow PWS;
        protected TaxDataRep.P479Row P479;
        protected TaxDataRep.P428Row P428;
        /// <summary>
        /// The SP-prefixed fields use the same row types as their unprefixed counterparts.
        /// </summary>
        protected TaxDataRep.P428Row SP428;
        protected TaxDataRep.P479Row SP479;
        protected TaxDataRep.UserInfoRow SPuserInfo;
        protected TaxDataRep.UserNetIncomeRow SPuserNetIncome;
        protected TaxDataRep.UserIncomeRow SPuserIncome;
        protected TaxDataRep.PWSRow SPPWS;

        protected TaxDataRep.PS2Row PS2;
        protected TaxDataRep.PS11Row PS11;
		/// <summary>
		/// FS2 is bound in the constructor to the same UserSchedule2 row as userSchedule2, so both
		/// names reach one object.
		/// </summary>
		protected TaxDataRep.UserSchedule2Row FS2;
		protected TaxDataRep.NETFILERow Netfile;

        /// <summary>
        /// FWS is bound in the constructor to the same UserFedWorkSheet row as userFedWorkSheet.
        /// </summary>
        protected TaxDataRep.UserFedWorkSheetRow FWS;

        protected TaxDataRep.UserFederalTaxRow spUserFederalTax;
        protected TaxDataRep.UserTaxableIncomeRow spUserTaxableIncome;

        private int[] workIndexes;
        private int[] workCounts;
        private int[] workOffsets;
        private bool[] workFlags;
        private bool workDone;
        private bool workActive;
        private static DataSet workDataSet;

        public abstract string ProcessForm();

        /// <summary>
        /// Starts as an empty string.
        /// </summary>
        protected string T2209_TslipInError = "";

        /// <summary>
        /// Each table read here must already hold a row at rowId. Rows[0] on an empty table throws,
        /// and a row of another type fails the cast. Construction has side effects on shared data:
        /// it stamps TaxYear on the UserInfo row and sets Language to "1" through SetData. userInfo
        /// must be assigned before the TaxYear write, which is why the order of these lines
        /// matters.
        /// </summary>
        public TaxFormProcessor(TaxEngineManager currentEngineMgr)
        {
            engMgr = currentEngineMgr;
            rowId = 0;
            userFederalTax = (TaxDataRep.UserFederalTaxRow)(engMgr.DataCache.UserFederalTax.Rows[rowId]);
            userNetFederalTax = (TaxDataRep.UserNetFederalTaxRow)engMgr.DataCache.UserNetFederalTax.Rows[rowId];
            userTaxResult = (TaxDataRep.UserTaxResultRow)(engMgr.DataCache.UserTaxResult.Rows[rowId]);
            userTaxableIncome = (TaxDataRep.UserTaxableIncomeRow)(engMgr.DataCache.UserTaxableIncome.Rows[rowId]);
            userInfo = (TaxDataRep.UserInfoRow)(engMgr.DataCache.UserInfo.Rows[rowId]);
            userInfo.TaxYear = TaxEngineManager.TAX_YEAR;
            engMgr.SetData("t1personal", "Language", "1");

            foreignAddress = (TaxDataRep.ForeignAddressRow)(engMgr.DataCache.ForeignAddress.Rows[rowId]);
            userIncome = (TaxDataRep.UserIncomeRow)(engMgr.DataCache.UserIncome.Rows[rowId]);
            userNetIncome = (TaxDataRep.UserNetIncomeRow)(engMgr.DataCache.UserNetIncome.Rows[rowId]);
            userSchedule2 = (TaxDataRep.UserSchedule2Row)(engMgr.DataCache.UserSchedule2.Rows[rowId]);
            userSchedule11 = (TaxDataRep.UserSchedule11Row)(engMgr.DataCache.UserSchedule11.Rows[rowId]);
            userFedWorkSheet = (TaxDataRep.UserFedWorkSheetRow)(engMgr.DataCache.UserFedWorkSheet.Rows[rowId]);

            PWS = (TaxDataRep.PWSRow)engMgr.DataCache.PWS.Rows[rowId];
            P479 = (TaxDataRep.P479Row)engMgr.DataCache.P479.Rows[rowId];
            P428 = (TaxDataRep.P428Row)engMgr.DataCache.P428.Rows[rowId];

            PS2 = (TaxDataRep.PS2Row)engMgr.DataCache.PS2.Rows[rowId];
            FS2 = (TaxDataRep.UserSchedule2Row)engMgr.DataCache.UserSchedule2.Rows[rowId];
            PS11 = (TaxDataRep.PS11Row)engMgr.DataCache.PS11.Rows[rowId];
            Netfile = (TaxDataRep.NETFILERow)engMgr.DataCache.NETFILE.Rows[rowId];
            FWS = (TaxDataRep.UserFedWorkSheetRow)engMgr.DataCache.UserFedWorkSheet.Rows[rowId];
        }

        private static int PADDING_COUNT_BETWEEN_COLUMNS = 0;

        public static string ENCODING = "UTF-8";

        private static string USD_CURRENCY = "";
        private static bool TESTET_SUPPORT = false;
        public static bool TESTMODE = false;
        public static string ReleaseDate = "2009-01-18";//"yyyy-mm-dd"
        public static string BuildDate = "2009-03-18";
        private static string NETFILE_WSDL_URI = "https://gwvat.nat.nc.ca/cbsasoeasy/anonymous/ReceiveFiles?wsdl";
        private static int EMAIL_YEAR = 19;
        private static int EMAIL_DAY = 5;
        private static int EMAIL_MON = 1;
        private static int EMAIL_HOUR = 5;
        private static int EMAIL_MIN = 1;

        private static string DEV_TESTERS_EMAIL_SUBJECT = "DEV BUG TEST EMAIL";

        public static string CRA_PRINT_APROVAL_CODE = "<CRA_PRINT_APPROVAL_CODE>";

        private static int RUNNING_LEVEL = 0;

        /// <summary>
        /// The first fifteen entries are plain province and territory abbreviations, with SASK
        /// listed twice. The remaining eight are literal strings kept as they stand.
        /// </summary>
        internal static string[] PROV_CODE = {
        "ALB","BC","NWT","NT","NS","ON","PEI","QC","QUE","SASK","SASK","YK", "NL", "NU", "NB",
        @"A.UI.U(14415)", @"A.UI.U(7925)", @"A.UI.U(14430)", @"A.UI.U(14445)",
        @"A.UI.U(5206)", @"A.UI.U(14458)", @"A.UI.U(14473)", @"A.UI.U(14488)"
        };

        internal static string[] CODES_SET1 = {
        @"A.UI.U(3950)", @"A.UI.U(14503)", @"A.UI.U(14518)", @"A.UI.U(3678)", @"A.UI.U(4029)", @"A.UI.U(14533)"
        };

        private static string[] CODES_SET2 = {
        @"A.UI.U(14548)", @"A.UI.U(14559)", @"A.UI.U(14570)", @"A.UI.U(14581)", @"A.UI.U(14592)",
        @"A.UI.U(14603)", @"A.UI.U(14614)", @"A.UI.U(14625)", @"A.UI.U(14636)", @"A.UI.U(14647)",
        @"A.UI.U(14658)"
        };

        private static string[] CODES_SET3 = {
        @"A.UI.U(14669)", @"A.UI.U(14680)", @"A.UI.U(14691)", @"A.UI.U(14702)", @"A.UI.U(7320)",
        @"A.UI.U(6709)", @"A.UI.U(10069)", @"A.UI.U(14713)", @"A.UI.U(14724)", @"A.UI.U(14735)",
        @"A.UI.U(14746)", @"A.UI.U(14757)", @"A.UI.U(14768)", @"A.UI.U(14779)", @"A.UI.U(10091)",
        @"A.UI.U(14790)", @"A.UI.U(14801)", @"A.UI.U(14812)", @"A.UI.U(14823)", @"A.UI.U(14834)",
        @"A.UI.U(14845)", @"A.UI.U(14856)", @"A.UI.U(14867)", @"A.UI.U(14878)", @"A.UI.U(14887)",
        @"A.UI.U(14896)", @"A.UI.U(14905)", @"A.UI.U(14914)", @"A.UI.U(14923)"
        };

        /// <summary>
        /// These static fields are shared by every processor instance rather than held per form.
        /// </summary>
        private static TaxDataRep.FilingsTabDataTable filingsTab = null;
        private static TaxDataRep.FilingsValuesDataTable filingsValues = null;
        private static TaxDataRep.SequenceNumbRow sequenceNumb = null;
        private static int sequenceCount = 0;
        private static int sequenceIndex = 0;
        private static string sequenceText = "";
        private static long sequenceId = -1L;
        private static int sequencePosition = -1;

        /// <summary>
        /// Counts the slip barcodes to print. It starts from VZ and returns 0 at once if that is
        /// zero. It subtracts one when the "t1" processor at index 0 exists and has SFD records.
        /// Only a result of 1 or 2 is returned; anything else gives 0. Example: VZ = 3 with T1
        /// records gives 2, which is returned, while VZ = 3 without T1 records stays 3 and gives 0.
        /// </summary>
        public int SFDBarCodeCount
        {
            get
            {

                int n = VZ;
                if (n == 0) return 0;
                // A missing t1 processor leaves the count unchanged instead of failing.
                TaxFormProcessor t1Forms = engMgr.GetProcessor("t1", 0);
                if (t1Forms != null)
                {
                    if (t1Forms.HasSFDRecords) n--;
                }
                if (n == 1 || n == 2) return n;
                return 0;

            }
        }
        /// <summary>
        /// Returns false in two cases. The first is when the province symbol derived from userInfo
        /// is non-blank and differs from this processor's ProvSymbol; a blank symbol skips that
        /// check. The second is when EligibleForNetfile(false, true) returns any entries. Otherwise
        /// it returns true.
        /// </summary>
        public bool canGenBarCode()
        {
            String thePC = ProvicialSymbol(GetString(userInfo, TaxFormT1Processor.IDX_PROVINCE)).Trim();

            if (thePC.Length != 0)
            {
                if (thePC.Equals(ProvSymbol) == false)
                {
                    return false;
                }
            }

            if (EligibleForNetfile(false, true).Count > 0)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// The default yields an empty record. GenBarCodeSFDStr calls this on stored processors for
        /// categories 2 to 5, so a processor that does not override it adds nothing to the barcode.
        /// </summary>
        public virtual string GetBarCode()
        {
            return "";
        }


        /// <summary>
        /// Scans sources in a fixed order: activity-table T5013 records, then t5 processors 0 to
        /// 23, t3 0 to 5, T776, TP1 0 to 2, up to three TL2 rows, all T2091 rows, and the T777S
        /// row. val counts every qualifying record. Only the first two are recorded, each with a
        /// category code from 1 to 8 and either a processor or a row index in the matching array.
        /// The chosen slot's record is then generated.
        /// </summary>
        private string GenBarCodeSFDStr(bool includingT1)
        {

            // Both arrays have length two because at most two records are kept. Later qualifying
            // records still increment val, which affects the slot choice below.
            TaxFormProcessor[] handlers = new TaxFormProcessor[2];
            int[] handlerCategories = new int[2];
            int[] extraIndexe = new int[2];
            int[] extraIndexe1 = new int[2];
            int[] extraIndexe2 = new int[2];
            int[] extraIndexe3 = new int[2];
            int val = 0;

            //T5013
            DataTable dt = engMgr.FindTable("actvtable");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // T5013HasSFDRecords returns a count for row i, and each unit takes one slot
                // tagged 1 with that row index. A count of 2 for row 0 fills both slots with row
                // 0.
                int cnt = T5013HasSFDRecords(i);
                for (int j = 0; j < cnt; j++)
                {
                    if (val < handlerCategories.Length)
                    {
                        handlerCategories[val] = 1;
                        extraIndexe[val] = i;
                    }
                    val++;
                }
            }

            //T5
            for (int i = 0; i < 24; i++)
            {
                // Null processors are skipped. Slots tagged 2 store the processor itself, so the
                // record later comes from its GetBarCode.
                TaxFormProcessor frm = engMgr.GetProcessor("t5", i);
                if ((frm != null) && (frm.HasSFDRecords))
                {
                    if (val < handlerCategories.Length)
                    {
                        handlerCategories[val] = 2;
                        handlers[val] = frm;
                    }
                    val++;
                }
            }

            //T3
            for (int i = 0; i < 6; i++)
            {
                TaxFormProcessor frm = engMgr.GetProcessor("t3", i);
                if (frm != null)
                {
                    if (frm.HasSFDRecords)
                    {
                        if (val < handlerCategories.Length)
                        {
                            handlerCategories[val] = 3;
                            handlers[val] = frm;
                        }
                        val++;
                    }
                }
            }

            //T776
            for (int i = 0; i < TaxFormT776Processor.T776COUNT; i++)
            {
                TaxFormProcessor frm = engMgr.GetProcessor(TaxFormT776Processor.PROCESSOR_PNAME, i);
                if (frm != null)
                {
                    if (frm.HasSFDRecords)
                    {
                        if (val < handlerCategories.Length)
                        {
                            handlerCategories[val] = 4;

                            handlers[val] = frm;
                        }
                        val++;
                    }
                }
            }

            //TP1
            for (int i = 0; i < 3; i++)
            {
                TaxFormProcessor frm = engMgr.GetProcessor(TaxFormTP1Processor.PROCESSOR_PNAME, i);

                if ((frm != null) && (frm.HasSFDRecords))
                {
                    {
                        if (val < handlerCategories.Length)
                        {
                            handlerCategories[val] = 5;

                            handlers[val] = frm;
                        }
                        val++;
                    }
                }
            }

            //T2202
            TaxDataRep.TL2Row TL = null;
            // Limited to the first three TL2 rows, or fewer if the table is shorter. A row
            // qualifies when any of L8523, L9200 or L8528 is non-zero according to Nzero. Any
            // exception for a row, including a null from a failed as-cast, is swallowed and that
            // row is skipped.
            for (int i = 0; i < 3 && i < engMgr.DataCache.TL2.Rows.Count; i++)
            {
                try
                {
                    TL = engMgr.DataCache.TL2.Rows[i] as TaxDataRep.TL2Row;
                    if (Nzero(TL.L8523) || Nzero(TL.L9200) || Nzero(TL.L8528))
                    {
                        if (val < handlerCategories.Length)
                        {
                            handlerCategories[val] = 6;
                            extraIndexe1[val] = i;
                        }
                        val++;
                    }
                }
                catch (Exception)
                {
                }
            }

            //T2091
            for (int i = 0; i < engMgr.DataCache.T2091.Rows.Count; i++)
            {
                // Rows that are not T2091Row are skipped. A row qualifies only on a non-zero
                // L9954.
                TaxDataRep.T2091Row row = engMgr.DataCache.T2091.Rows[i] as TaxDataRep.T2091Row;

                if (row != null)
                {
                    if (Nzero(row.L9954))
                    {
                        if (val < handlerCategories.Length)
                        {
                            handlerCategories[val] = 7;
                            extraIndexe2[val] = i;
                        }
                        val++;
                    }
                }
            }

            //T777S

            TaxDataRep.T777SRow T777SData = engMgr.DataCache.T777S.Rows[rowId] as TaxDataRep.T777SRow;
            // The T777S row qualifies on a non-zero L9939 or L9368. If that row is not a T777SRow,
            // the variable is null and this check throws; the exception is not caught inside this
            // method.
            if (Nzero(T777SData.L9939) || Nzero(T777SData.L9368))
            {
                if (val < handlerCategories.Length)
                {
                    handlerCategories[val] = 8;
                    extraIndexe3[val] = 0;
                }
                val++;
            }

            // Picks the slot to emit. With includingT1 and any record, slot 0 is used. Without
            // includingT1, slot 1 is used only when exactly two records exist. Any other case
            // returns an empty string. Examples: val=3 with includingT1 emits slot 0; val=1 or
            // val=3 without includingT1 emits nothing.
            int towrite = -1;
            if (val != 0 && includingT1 == true)
            {
                towrite = 0;
            }
            if (val == 2 && includingT1 == false)
            {
                towrite = 1;
            }
            if (towrite != -1)
            {
                if (handlerCategories[towrite] == 1)
                {
                    int ii = 0;
                    // ii becomes 1 only when slot 1 is emitted and slot 0 was also a T5013 record.
                    // Example: both slots from T5013 row 0 leads to GenerateT5013BarCode(0, 1).
                    if (includingT1 == false && handlerCategories[0] == 1) ii = 1;
                    return GenerateT5013BarCode(extraIndexe[towrite], ii);

                }
                if (handlerCategories[towrite] == 6)
                {
                    return GenerateT2202BarCode(extraIndexe1[towrite]);
                }
                if (handlerCategories[towrite] == 7)
                {
                    return GenerateT2091BarCode(extraIndexe2[towrite]);
                }
                if (handlerCategories[towrite] == 8)
                {
                    return GenerateT5006BarCode(extraIndexe3[towrite]);
                }
                // Categories 2 to 5 delegate to the stored processor.
                return handlers[towrite].GetBarCode();
            }
            return "";
        }

        /// <summary>
        /// generate T2202 bar codes
        /// </summary>
        /// <returns></returns>
        private string GenerateT2202BarCode(int index)
        {
            TaxDataRep.TL2Row T2202 = engMgr.DataCache.TL2.Rows[index] as TaxDataRep.TL2Row;
            string data = @"A.UI.U(92)";
            data += @"A.UI.U(97)";
            data += @"A.UI.U(102)";
            data += @"A.UI.U(105)";
            data += userInfo.SIN.ToString();
            data += FixStrSize(@"A.UI.U(118)", 30);
            data += FixStrSize(@"A.UI.U(118)", 30);
            data += @"A.UI.U(121)";
            data += @"A.UI.U(134)";
            data += @"A.UI.U(134)";
            data += @"A.UI.U(151)";
            data += @"A.UI.U(170)";
            data += @"A.UI.U(179)";
            data += @"A.UI.U(102)";
            data += FixStrSize(@"A.UI.U(118)", 15);
            data += @"A.UI.U(196)";
            data += FixStrSize(@"A.UI.U(118)", 96);
            data += FixStrSize(@"A.UI.U(118)", 96);
            data += @"A.UI.U(205)";
            for (int i = 0; i < 3; i++)
            {
                data += FixStrSize(@"A.UI.U(118)", 30);
                data += FixStrSize(@"A.UI.U(118)", 30);
                data += @"A.UI.U(134)";
                data += @"A.UI.U(105)";
            }
            //--------------------------
            bool first = true;
            if (Nzero(T2202.L8523))
            {
                // Math.Round to two decimals followed by the int cast drops the cents. Example:
                // 1234.56 rounds to 1234.56 and is then truncated to 1234.
                string amount = Convert.ToString((int)Math.Round(T2202.L8523, 2));
                data += @"A.UI.U(212)" + amount;
                first = false;
            }
            if (Nzero(T2202.L8528))
            {
                string amount = Convert.ToString((int)Math.Round(T2202.L8528, 2));
                // The separator literal goes only between items, so a single non-zero amount is
                // written without one.
                if (first == false)
                {
                    data += @"A.UI.U(221)";
                }
                data += @"A.UI.U(224)" + amount;
                first = false;
            }

            if (Nzero(T2202.L9200))
            {
                string amount = Convert.ToString((int)Math.Round(T2202.L9200, 2));
                if (first == false)
                {
                    data += @"A.UI.U(221)";
                }
                data += @"A.UI.U(233)" + amount;
            }
            data += "</rows>";
            return data;
        }
        /// <summary>
        /// Genrate T2091 Barcodes
        /// </summary>
        /// <returns></returns>
        private string GenerateT2091BarCode(int index)
        {
            TaxDataRep.T2091Row txr = engMgr.DataCache.T2091.Rows[index] as TaxDataRep.T2091Row;
            string data = @"A.UI.U(251)";
            string strAddress = "";
            // Street, City and Prov are each added only when non-null and non-empty. The separator
            // before City or Prov is added even when nothing precedes it. Example: an empty street
            // with city X gives the separator followed by X.
            if (!txr.IsStreetNull())
            {
                if (txr.Street.Length > 0)
                {
                    strAddress = txr.Street;
                }
            }
            if (!txr.IsCityNull())
            {
                if (txr.City.Length > 0)
                {
                    strAddress = strAddress + @"A.UI.U(256)" + txr.City;
                }
            }
            if (!txr.IsProvNull())
            {
                if (txr.Prov.Length > 0)
                {
                    strAddress = strAddress + @"A.UI.U(118)" + txr.Prov;
                }
            }

            // The default literal is replaced only by a postal code of exactly six characters; any
            // other length keeps the default.
            string pc = @"A.UI.U(121)";
            if (txr.IsPCNull() == false)
            {
                if (txr.PC.Length == 6)
                {
                    pc = txr.PC;
                }
            }
            data += @"A.UI.U(97)";
            data += @"A.UI.U(102)";
            data += @"A.UI.U(105)";
            data += userInfo.SIN.ToString();

            data += FixStrSize(@"A.UI.U(118)", 30);
            // The joined address goes through MakeValidAddress and is then fitted to 30 characters
            // by FixStrSize.
            data += FixStrSize(MakeValidAddress(strAddress), 30);

            data += pc;

            data += @"A.UI.U(134)";
            data += @"A.UI.U(134)";
            data += @"A.UI.U(151)";
            data += @"A.UI.U(170)";
            data += @"A.UI.U(179)";
            data += @"A.UI.U(102)";
            data += FixStrSize(@"A.UI.U(118)", 15);
            data += @"A.UI.U(196)";
            data += FixStrSize(@"A.UI.U(118)", 96);
            data += FixStrSize(@"A.UI.U(118)", 96);
            data += @"A.UI.U(205)";
            for (int i = 0; i < 3; i++)
            {
                data += FixStrSize(@"A.UI.U(118)", 30);
                data += FixStrSize(@"A.UI.U(118)", 30);
                data += @"A.UI.U(134)";
                data += @"A.UI.U(105)";
            }
            //--------------------------


            bool first = true;
            if (Nzero(txr.L9954))
            {
                string amount = Convert.ToString((int)Math.Round(txr.L9954, 2));
                data += @"A.UI.U(261)" + amount;
                first = false;
            }
            // L9955 is written only when it is non-null and exactly four characters long.
            if ((txr.IsL9955Null() == false))
            {
                if (txr.L9955.Length == 4)
                {
                    if (first == false)
                    {
                        data += @"A.UI.U(221)";
                    }
                    data += @"A.UI.U(270)" + txr.L9955;
                    first = false;
                }
            }

            // L9956 is compared with zero directly and written without rounding. A single-digit
            // value gets a literal prefix. Example: 7 converts to "7", whose length is 1, so the
            // prefix is added.
            if (txr.L9956 != 0)
            {
                string amount = Convert.ToString(txr.L9956);
                if (amount.Length == 1)
                {
                    amount = @"A.UI.U(102)" + amount;
                }
                if (first == false)
                {
                    data += @"A.UI.U(221)";
                }
                data += @"A.UI.U(279)" + amount;
                first = false;
            }
            data += "</rows>";
            return data;
        }

        /// <summary>
        /// Generate T5006 bar codes
        /// </summary>
        /// <returns></returns>

        private string GenerateT5006BarCode(int index)
        {
            TaxDataRep.T777SRow T777SData = engMgr.DataCache.T777S.Rows[index] as TaxDataRep.T777SRow;
            string data = @"A.UI.U(288)";
            data += @"A.UI.U(97)";
            data += @"A.UI.U(102)";
            data += @"A.UI.U(105)";
            data += userInfo.SIN.ToString();
            data += FixStrSize(@"A.UI.U(118)", 30);
            data += FixStrSize(@"A.UI.U(118)", 30);
            data += @"A.UI.U(121)";
            data += @"A.UI.U(134)";
            data += @"A.UI.U(134)";
            data += @"A.UI.U(151)";
            data += @"A.UI.U(170)";
            data += @"A.UI.U(179)";
            data += @"A.UI.U(102)";
            data += FixStrSize(@"A.UI.U(118)", 15);
            data += @"A.UI.U(196)";
            data += FixStrSize(@"A.UI.U(118)", 96);
            data += FixStrSize(@"A.UI.U(118)", 96);
            data += @"A.UI.U(205)";

            string amount;

            for (int i = 0; i < 3; i++)
            {
                data += FixStrSize(@"A.UI.U(118)", 30);
                data += FixStrSize(@"A.UI.U(118)", 30);
                data += @"A.UI.U(134)";
                data += @"A.UI.U(105)";
            }

            // A non-zero L9939 is written alone. Otherwise each non-zero amount among L8810,
            // L9270, L9945 and L9368 is appended directly after the previous one with no separator
            // literal, every amount truncated to whole units as in the other generators.
            if (Nzero(T777SData.L9939))
            {
                amount = Convert.ToString((int)Math.Round(T777SData.L9939, 2));
                data += @"A.UI.U(293)" + amount;
            }
            else
            {
                if (Nzero(T777SData.L8810))
                {
                    amount = Convert.ToString((int)Math.Round(T777SData.L8810, 2));
                    data += @"A.UI.U(302)" + amount;
                }
                if (Nzero(T777SData.L9270))
                {
                    amount = Convert.ToString((int)Math.Round(T777SData.L9270, 2));
                    data += @"A.UI.U(311)" + amount;
                }
                if (Nzero(T777SData.L9945))
                {
                    amount = Convert.ToString((int)Math.Round(T777SData.L9945, 2));
                    data += @"A.UI.U(320)" + amount;
                }
                if (Nzero(T777SData.L9368))
                {
                    amount = Convert.ToString((int)Math.Round(T777SData.L9368, 2));
                    data += @"A.UI.U(329)" + amount;
                }
            }

            data += "</rows>";

            return data;
        }


        /// <summary>
        /// Generate Barcode string for CRA SFD.
        /// </summary>
        public string GenBarCodeDataForSFD(bool first)
        {
            try
            {
                string strData = "";
                if (first)//Need to be first
                {
                    strData += @"A.UI.U(343)";
                }
                else
                {
                    strData += "<" + "row>";
                }
                strData += GenBarCodeSFDStr(first);
                // The prefix counts its own four characters. Example: a 120-character body gives
                // "0124" followed by the body, 124 characters in total. A length of 10000 or more
                // yields a prefix longer than four digits, because PadLeft never shortens the
                // string.
                String sz = Convert.ToString(strData.Length + 4);
                sz = sz.PadLeft(4, '0');
                strData = strData.Insert(0, sz);
                return strData;
            }
            catch (Exception slipe)
            {
                // Turns notifications back on before rethrowing, so a failed generation does not
                // leave them disabled on the shared engine manager.
                engMgr.DisableNotification = false;
                throw slipe;
            }
        }
    }
}
