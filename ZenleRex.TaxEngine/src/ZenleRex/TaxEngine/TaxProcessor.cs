using System;
using System.Data;

namespace ZenleRex.TaxEngine
{
    /// <summary>
    /// The processor of one return that the program holds, made by the province of residence
    /// (TaxWizard.NewTaxYear). While it is active, a change of the return's data has the return's
    /// forms worked out again by the form processors the engine holds. The provincial calculators
    /// of the shipped engine builds (the 2012 build's YPC subclasses CQC, EQC, IQC, JQC, ...) are
    /// not reachable, so the province adds its symbol only.
    /// </summary>
    public abstract class TaxProcessor : TaxFormProcessor
    {
        protected int returnId;
        private bool isActive;
        private bool processing;
        private string savedSin;

        protected TaxProcessor(TaxEngineManager engine, int returnId)
            : base(engine)
        {
            this.returnId = returnId;
            this.savedSin = userInfo.SIN;
            engMgr.ProcessEndProcessing += OnDataChanged;
        }

        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }

        /// <summary>
        /// True once the return's SIN differs from the one it had when last saved; setting false
        /// takes the present SIN as the saved one.
        /// </summary>
        public bool SinChanged
        {
            get { return userInfo.SIN != savedSin; }
            set { savedSin = value ? null : userInfo.SIN; }
        }

        /// <summary>
        /// Whether this return claims the credits it shares with a linked spouse return.
        /// </summary>
        public void ClaimCredits(bool claim)
        {
            engMgr.SetData(returnId, "USERINFO", "ClaimCredits", claim ? "Y" : "N");
        }

        public void ClaimProvincialCredits(bool claim)
        {
            engMgr.SetData(returnId, "USERINFO", "ClaimProvCredits", claim ? "Y" : "N");
        }

        /// <summary>
        /// The provincial tuition amount transferred (line 5860 of the provincial form) and the
        /// most it may be.
        /// </summary>
        public double Line5860
        {
            get { return engMgr.GetValue("P428", "L5860"); }
            set { engMgr.SetData("P428", "L5860", value); }
        }

        public double Line5860Max
        {
            get { return engMgr.GetValue("P428", "L5860Max"); }
        }

        /// <summary>
        /// The netfile lines of the return (its NETFILE table), which printing maps fields to.
        /// </summary>
        public DataTable GetProvNetFileTable()
        {
            return engMgr.DataCache.NETFILE;
        }

        /// <summary>
        /// Works the return's forms out again, so no figure is left from input since changed.
        /// </summary>
        public void ClearInputFields()
        {
            ProcessForm();
        }

        public override string ProcessForm()
        {
            processing = true;
            try
            {
                foreach (string form in new string[] { "S3", "GST370" })
                {
                    TaxFormProcessor processor = engMgr.GetProcessor(form, 0);
                    if (processor != null)
                        processor.ProcessForm();
                }
            }
            finally
            {
                processing = false;
            }
            return "OK";
        }

        private void OnDataChanged(object source)
        {
            if (isActive && !processing)
                ProcessForm();
        }
    }

    public class OntarioTaxProcessor : TaxProcessor
    {
        public OntarioTaxProcessor(TaxEngineManager engine, int returnId) : base(engine, returnId) { }
        public override string ProvSymbol { get { return "ON"; } }
    }

    public class AlbertaTaxProcessor : TaxProcessor
    {
        public AlbertaTaxProcessor(TaxEngineManager engine, int returnId) : base(engine, returnId) { }
        public override string ProvSymbol { get { return "AB"; } }
    }

    public class BCTaxProcessor : TaxProcessor
    {
        public BCTaxProcessor(TaxEngineManager engine, int returnId) : base(engine, returnId) { }
        public override string ProvSymbol { get { return "BC"; } }
    }

    public class NewfoundlandTaxProcessor : TaxProcessor
    {
        public NewfoundlandTaxProcessor(TaxEngineManager engine, int returnId) : base(engine, returnId) { }
        public override string ProvSymbol { get { return "NL"; } }
    }

    public class PEITaxProcessor : TaxProcessor
    {
        public PEITaxProcessor(TaxEngineManager engine, int returnId) : base(engine, returnId) { }
        public override string ProvSymbol { get { return "PE"; } }
    }

    public class NovascotiaTaxProcessor : TaxProcessor
    {
        public NovascotiaTaxProcessor(TaxEngineManager engine, int returnId) : base(engine, returnId) { }
        public override string ProvSymbol { get { return "NS"; } }
    }

    public class NewBrunswickTaxProcessor : TaxProcessor
    {
        public NewBrunswickTaxProcessor(TaxEngineManager engine, int returnId) : base(engine, returnId) { }
        public override string ProvSymbol { get { return "NB"; } }
    }

    public class QuebecTaxProcessor : TaxProcessor
    {
        private bool linked;

        public QuebecTaxProcessor(TaxEngineManager engine, int returnId, bool linked) : base(engine, returnId)
        {
            this.linked = linked;
        }

        public override string ProvSymbol { get { return "QC"; } }
    }

    public class ManitobaTaxProcessor : TaxProcessor
    {
        public ManitobaTaxProcessor(TaxEngineManager engine, int returnId) : base(engine, returnId) { }
        public override string ProvSymbol { get { return "MB"; } }
    }

    public class SaskatchewanTaxProcessor : TaxProcessor
    {
        public SaskatchewanTaxProcessor(TaxEngineManager engine, int returnId) : base(engine, returnId) { }
        public override string ProvSymbol { get { return "SK"; } }
    }

    public class NWTTaxProcessor : TaxProcessor
    {
        public NWTTaxProcessor(TaxEngineManager engine, int returnId) : base(engine, returnId) { }
        public override string ProvSymbol { get { return "NT"; } }
    }

    public class YukonTaxProcessor : TaxProcessor
    {
        public YukonTaxProcessor(TaxEngineManager engine, int returnId) : base(engine, returnId) { }
        public override string ProvSymbol { get { return "YT"; } }
    }

    public class NunavutTaxProcessor : TaxProcessor
    {
        public NunavutTaxProcessor(TaxEngineManager engine, int returnId) : base(engine, returnId) { }
        public override string ProvSymbol { get { return "NU"; } }
    }
}
