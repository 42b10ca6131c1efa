using System.Xml.Serialization;

namespace ZenleRex.TaxEngine.CRAXML {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2024/1-0-0")]
    [System.Xml.Serialization.XmlRootAttribute("DesignationPropertyAddress", Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2024/1-0-0", IsNullable=false)]
    public class DesignationPropertyAddressType {
        
        private AddressStreetText addressStreetTextField;
        
        private AddressMunicipalityName addressMunicipalityNameField;
        
        private string provinceTerritoryStateCodeField;
        
        private string postalZipCodeField;
        
        private string countryCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/comm/2024/1-0-0")]
        public AddressStreetText AddressStreetText {
            get {
                return this.addressStreetTextField;
            }
            set {
                this.addressStreetTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/comm/2024/1-0-0")]
        public AddressMunicipalityName AddressMunicipalityName {
            get {
                return this.addressMunicipalityNameField;
            }
            set {
                this.addressMunicipalityNameField = value;
            }
        }
        
        /// <remarks/>
        public string ProvinceTerritoryStateCode {
            get {
                return this.provinceTerritoryStateCodeField;
            }
            set {
                this.provinceTerritoryStateCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string PostalZipCode {
            get {
                return this.postalZipCodeField;
            }
            set {
                this.postalZipCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2024/1-0-0")]
    [System.Xml.Serialization.XmlRootAttribute("DesignationPropertyPrincipalResidenceDeceasedData", Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2024/1-0-0", IsNullable=false)]
    public class DesignationPropertyPrincipalResidenceDeceasedDataType {
        private DesignationPropertyAddressType designationPropertyAddressField;

        private GenericReturnLineType[] returnLineField;

        /// <remarks/>
        public DesignationPropertyAddressType DesignationPropertyAddress {
            get
            {
                return this.designationPropertyAddressField;
            }
            set {
                this.designationPropertyAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReturnLine", Namespace="http://www.cra-arc.gc.ca/xmlns/comm/2024/1-0-0")]
        public GenericReturnLineType[] ReturnLine {
            get {
                return this.returnLineField;
            }
            set {
                this.returnLineField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2024/1-0-0")]
    [System.Xml.Serialization.XmlRootAttribute("EmploymentExpenseCovidData", Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2024/1-0-0", IsNullable=false)]
    public class EmploymentExpenseCovidDataType {
        private GenericReturnLineType[] returnLineField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReturnLine", Namespace="http://www.cra-arc.gc.ca/xmlns/comm/2024/1-0-0")]
        public GenericReturnLineType[] ReturnLine {
            get {
                return this.returnLineField;
            }
            set {
                this.returnLineField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2024/1-0-0")]
    [System.Xml.Serialization.XmlRootAttribute("EmploymentExpenseData", Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2024/1-0-0", IsNullable=false)]
    public class EmploymentExpenseDataType {
        private GenericReturnLineType[] returnLineField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReturnLine", Namespace="http://www.cra-arc.gc.ca/xmlns/comm/2024/1-0-0")]
        public GenericReturnLineType[] ReturnLine {
            get {
                return this.returnLineField;
            }
            set {
                this.returnLineField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2024/1-0-0")]
    [System.Xml.Serialization.XmlRootAttribute("FarmingActivityData", Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2024/1-0-0", IsNullable=false)]
    public class FarmingActivityDataType {
        private AccountingMethodCode accountingMethodCodeField;
        
        private string businessNumberField;
        
        private string nAICSCodeField;
        
        private FarmName farmNameField;
        
        private string partnershipNumberField;
        
        private string taxShelterNumberField;
        
        private BusinessAddressType farmAddressField;
        
        private string fiscalPeriodStartDateField;
        
        private string fiscalPeriodEndDateField;
        
        private string businessOwnershipPercentField;
        
        private bool businessOwnershipPercentFieldSpecified;
        
        private FinalBusinessYearIndicator finalBusinessYearIndicatorField;
        
        private bool finalBusinessYearIndicatorFieldSpecified;
        
        private PartnerCoOwnerDataType[] partnerCoOwnerDataField;
        
        private string incomeEarnedWebPageCountField;
        
        private WebPageAddressText[] webPageAddressTextField;
        
        private string internetGrossIncomePercentageField;
        
        private bool internetGrossIncomePercentageFieldSpecified;
        
        private GenericReturnLineType[] returnLineField;
        
        /// <remarks/>
        public AccountingMethodCode AccountingMethodCode {
            get {
                return this.accountingMethodCodeField;
            }
            set {
                this.accountingMethodCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string BusinessNumber {
            get {
                return this.businessNumberField;
            }
            set {
                this.businessNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string NAICSCode {
            get {
                return this.nAICSCodeField;
            }
            set {
                this.nAICSCodeField = value;
            }
        }
        
        /// <remarks/>
        public FarmName FarmName {
            get {
                return this.farmNameField;
            }
            set {
                this.farmNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string PartnershipNumber {
            get {
                return this.partnershipNumberField;
            }
            set {
                this.partnershipNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string TaxShelterNumber {
            get {
                return this.taxShelterNumberField;
            }
            set {
                this.taxShelterNumberField = value;
            }
        }
        
        /// <remarks/>
        public BusinessAddressType FarmAddress {
            get {
                return this.farmAddressField;
            }
            set {
                this.farmAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string FiscalPeriodStartDate {
            get {
                return this.fiscalPeriodStartDateField;
            }
            set {
                this.fiscalPeriodStartDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string FiscalPeriodEndDate {
            get {
                return this.fiscalPeriodEndDateField;
            }
            set {
                this.fiscalPeriodEndDateField = value;
            }
        }
        
        /// <remarks/>
        public string BusinessOwnershipPercent {
            get {
                return this.businessOwnershipPercentField;
            }
            set {
                this.businessOwnershipPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BusinessOwnershipPercentSpecified {
            get {
                return this.businessOwnershipPercentFieldSpecified;
            }
            set {
                this.businessOwnershipPercentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public FinalBusinessYearIndicator FinalBusinessYearIndicator {
            get {
                return this.finalBusinessYearIndicatorField;
            }
            set {
                this.finalBusinessYearIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FinalBusinessYearIndicatorSpecified {
            get {
                return this.finalBusinessYearIndicatorFieldSpecified;
            }
            set {
                this.finalBusinessYearIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PartnerCoOwnerData")]
        public PartnerCoOwnerDataType[] PartnerCoOwnerData {
            get {
                return this.partnerCoOwnerDataField;
            }
            set {
                this.partnerCoOwnerDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string IncomeEarnedWebPageCount {
            get {
                return this.incomeEarnedWebPageCountField;
            }
            set {
                this.incomeEarnedWebPageCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WebPageAddressText")]
        public WebPageAddressText[] WebPageAddressText {
            get {
                return this.webPageAddressTextField;
            }
            set {
                this.webPageAddressTextField = value;
            }
        }
        
        /// <remarks/>
        public string InternetGrossIncomePercentage {
            get {
                return this.internetGrossIncomePercentageField;
            }
            set {
                this.internetGrossIncomePercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InternetGrossIncomePercentageSpecified {
            get {
                return this.internetGrossIncomePercentageFieldSpecified;
            }
            set {
                this.internetGrossIncomePercentageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReturnLine", Namespace="http://www.cra-arc.gc.ca/xmlns/comm/2024/1-0-0")]
        public GenericReturnLineType[] ReturnLine {
            get {
                return this.returnLineField;
            }
            set {
                this.returnLineField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2024/1-0-0")]
    [System.Xml.Serialization.XmlRootAttribute("FishingActivityData", Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2024/1-0-0", IsNullable=false)]
    public class FishingActivityDataType {
        private AccountingMethodCode accountingMethodCodeField;
        
        private string businessNumberField;
        
        private string nAICSCodeField;
        
        private BoatName boatNameField;
        
        private string partnershipNumberField;
        
        private string taxShelterNumberField;
        
        private string fiscalPeriodStartDateField;
        
        private string fiscalPeriodEndDateField;
        
        private string businessOwnershipPercentField;
        
        private bool businessOwnershipPercentFieldSpecified;
        
        private FinalBusinessYearIndicator finalBusinessYearIndicatorField;
        
        private bool finalBusinessYearIndicatorFieldSpecified;
        
        private PartnerCoOwnerDataType[] partnerCoOwnerDataField;
        
        private string incomeEarnedWebPageCountField;
        
        private WebPageAddressText[] webPageAddressTextField;
        
        private string internetGrossIncomePercentageField;
        
        private bool internetGrossIncomePercentageFieldSpecified;
        
        private GenericReturnLineType[] returnLineField;
        
        /// <remarks/>
        public AccountingMethodCode AccountingMethodCode {
            get {
                return this.accountingMethodCodeField;
            }
            set {
                this.accountingMethodCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string BusinessNumber {
            get {
                return this.businessNumberField;
            }
            set {
                this.businessNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string NAICSCode {
            get {
                return this.nAICSCodeField;
            }
            set {
                this.nAICSCodeField = value;
            }
        }
        
        /// <remarks/>
        public BoatName BoatName {
            get {
                return this.boatNameField;
            }
            set {
                this.boatNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string PartnershipNumber {
            get {
                return this.partnershipNumberField;
            }
            set {
                this.partnershipNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string TaxShelterNumber {
            get {
                return this.taxShelterNumberField;
            }
            set {
                this.taxShelterNumberField = value;
            }
        }
       
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string FiscalPeriodStartDate {
            get {
                return this.fiscalPeriodStartDateField;
            }
            set {
                this.fiscalPeriodStartDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string FiscalPeriodEndDate {
            get {
                return this.fiscalPeriodEndDateField;
            }
            set {
                this.fiscalPeriodEndDateField = value;
            }
        }
        
        /// <remarks/>
        public string BusinessOwnershipPercent {
            get {
                return this.businessOwnershipPercentField;
            }
            set {
                this.businessOwnershipPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BusinessOwnershipPercentSpecified {
            get {
                return this.businessOwnershipPercentFieldSpecified;
            }
            set {
                this.businessOwnershipPercentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public FinalBusinessYearIndicator FinalBusinessYearIndicator {
            get {
                return this.finalBusinessYearIndicatorField;
            }
            set {
                this.finalBusinessYearIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FinalBusinessYearIndicatorSpecified {
            get {
                return this.finalBusinessYearIndicatorFieldSpecified;
            }
            set {
                this.finalBusinessYearIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PartnerCoOwnerData")]
        public PartnerCoOwnerDataType[] PartnerCoOwnerData {
            get {
                return this.partnerCoOwnerDataField;
            }
            set {
                this.partnerCoOwnerDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string IncomeEarnedWebPageCount {
            get {
                return this.incomeEarnedWebPageCountField;
            }
            set {
                this.incomeEarnedWebPageCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WebPageAddressText")]
        public WebPageAddressText[] WebPageAddressText {
            get {
                return this.webPageAddressTextField;
            }
            set {
                this.webPageAddressTextField = value;
            }
        }
        
        /// <remarks/>
        public string InternetGrossIncomePercentage {
            get {
                return this.internetGrossIncomePercentageField;
            }
            set {
                this.internetGrossIncomePercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InternetGrossIncomePercentageSpecified {
            get {
                return this.internetGrossIncomePercentageFieldSpecified;
            }
            set {
                this.internetGrossIncomePercentageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReturnLine", Namespace="http://www.cra-arc.gc.ca/xmlns/comm/2024/1-0-0")]
        public GenericReturnLineType[] ReturnLine {
            get {
                return this.returnLineField;
            }
            set {
                this.returnLineField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2024/1-0-0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2024/1-0-0", IsNullable=false)]
    public class BoatName : BusinessNameType {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2024/1-0-0")]
    [System.Xml.Serialization.XmlRootAttribute("MealLodgingExpenseData", Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2024/1-0-0", IsNullable=false)]
    public class MealLodgingExpenseDataType {
        private GenericReturnLineType[] returnLineField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReturnLine", Namespace="http://www.cra-arc.gc.ca/xmlns/comm/2024/1-0-0")]
        public GenericReturnLineType[] ReturnLine {
            get {
                return this.returnLineField;
            }
            set {
                this.returnLineField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2024/1-0-0")]
    [System.Xml.Serialization.XmlRootAttribute("ProfessionalActivityData", Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2024/1-0-0", IsNullable=false)]
    public class ProfessionalActivityDataType {
        
        private AccountingMethodCode accountingMethodCodeField;
        
        private string businessNumberField;
        
        private string nAICSCodeField;
        
        private BusinessName businessNameField;
        
        private string partnershipNumberField;
        
        private string taxShelterNumberField;
        
        private BusinessAddressType businessAddressField;
        
        private string fiscalPeriodStartDateField;
        
        private string fiscalPeriodEndDateField;
        
        private string businessOwnershipPercentField;
        
        private bool businessOwnershipPercentFieldSpecified;
        
        private FinalBusinessYearIndicator finalBusinessYearIndicatorField;
        
        private bool finalBusinessYearIndicatorFieldSpecified;
        
        private PartnerCoOwnerDataType[] partnerCoOwnerDataField;
        
        private string incomeEarnedWebPageCountField;
        
        private WebPageAddressText[] webPageAddressTextField;
        
        private string internetGrossIncomePercentageField;
        
        private bool internetGrossIncomePercentageFieldSpecified;
        
        private GenericReturnLineType[] returnLineField;
        
        /// <remarks/>
        public AccountingMethodCode AccountingMethodCode {
            get {
                return this.accountingMethodCodeField;
            }
            set {
                this.accountingMethodCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string BusinessNumber {
            get {
                return this.businessNumberField;
            }
            set {
                this.businessNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string NAICSCode {
            get {
                return this.nAICSCodeField;
            }
            set {
                this.nAICSCodeField = value;
            }
        }
        
        /// <remarks/>
        public BusinessName BusinessName {
            get {
                return this.businessNameField;
            }
            set {
                this.businessNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string PartnershipNumber {
            get {
                return this.partnershipNumberField;
            }
            set {
                this.partnershipNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string TaxShelterNumber {
            get {
                return this.taxShelterNumberField;
            }
            set {
                this.taxShelterNumberField = value;
            }
        }
        
        /// <remarks/>
        public BusinessAddressType BusinessAddress {
            get {
                return this.businessAddressField;
            }
            set {
                this.businessAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string FiscalPeriodStartDate {
            get {
                return this.fiscalPeriodStartDateField;
            }
            set {
                this.fiscalPeriodStartDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string FiscalPeriodEndDate {
            get {
                return this.fiscalPeriodEndDateField;
            }
            set {
                this.fiscalPeriodEndDateField = value;
            }
        }
        
        /// <remarks/>
        public string BusinessOwnershipPercent {
            get {
                return this.businessOwnershipPercentField;
            }
            set {
                this.businessOwnershipPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BusinessOwnershipPercentSpecified {
            get {
                return this.businessOwnershipPercentFieldSpecified;
            }
            set {
                this.businessOwnershipPercentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public FinalBusinessYearIndicator FinalBusinessYearIndicator {
            get {
                return this.finalBusinessYearIndicatorField;
            }
            set {
                this.finalBusinessYearIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FinalBusinessYearIndicatorSpecified {
            get {
                return this.finalBusinessYearIndicatorFieldSpecified;
            }
            set {
                this.finalBusinessYearIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PartnerCoOwnerData")]
        public PartnerCoOwnerDataType[] PartnerCoOwnerData {
            get {
                return this.partnerCoOwnerDataField;
            }
            set {
                this.partnerCoOwnerDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string IncomeEarnedWebPageCount {
            get {
                return this.incomeEarnedWebPageCountField;
            }
            set {
                this.incomeEarnedWebPageCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WebPageAddressText")]
        public WebPageAddressText[] WebPageAddressText {
            get {
                return this.webPageAddressTextField;
            }
            set {
                this.webPageAddressTextField = value;
            }
        }
        
        /// <remarks/>
        public string InternetGrossIncomePercentage {
            get {
                return this.internetGrossIncomePercentageField;
            }
            set {
                this.internetGrossIncomePercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InternetGrossIncomePercentageSpecified {
            get {
                return this.internetGrossIncomePercentageFieldSpecified;
            }
            set {
                this.internetGrossIncomePercentageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReturnLine", Namespace="http://www.cra-arc.gc.ca/xmlns/comm/2024/1-0-0")]
        public GenericReturnLineType[] ReturnLine {
            get {
                return this.returnLineField;
            }
            set {
                this.returnLineField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2024/1-0-0")]
    [System.Xml.Serialization.XmlRootAttribute("RealEstateRentalData", Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2024/1-0-0", IsNullable=false)]
    public class RealEstateRentalDataType {
        private string businessNumberField;
        
        private string nAICSCodeField;
        
        private string fiscalPeriodStartDateField;
        
        private string fiscalPeriodEndDateField;
        
        private string partnershipNumberField;
        
        private string taxShelterNumberField;
        
        private BusinessAddressType businessAddressField;
        
        private string businessOwnershipPercentField;
        
        private bool businessOwnershipPercentFieldSpecified;
        
        private FinalBusinessYearIndicator finalBusinessYearIndicatorField;
        
        private bool finalBusinessYearIndicatorFieldSpecified;
        
        private PartnerCoOwnerDataType[] partnerCoOwnerDataField;
        
        private GenericReturnLineType[] returnLineField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string BusinessNumber {
            get {
                return this.businessNumberField;
            }
            set {
                this.businessNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string NAICSCode {
            get {
                return this.nAICSCodeField;
            }
            set {
                this.nAICSCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string FiscalPeriodStartDate {
            get {
                return this.fiscalPeriodStartDateField;
            }
            set {
                this.fiscalPeriodStartDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string FiscalPeriodEndDate {
            get {
                return this.fiscalPeriodEndDateField;
            }
            set {
                this.fiscalPeriodEndDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string PartnershipNumber {
            get {
                return this.partnershipNumberField;
            }
            set {
                this.partnershipNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string TaxShelterNumber {
            get {
                return this.taxShelterNumberField;
            }
            set {
                this.taxShelterNumberField = value;
            }
        }
        
        /// <remarks/>
        public BusinessAddressType BusinessAddress {
            get {
                return this.businessAddressField;
            }
            set {
                this.businessAddressField = value;
            }
        }
        
        /// <remarks/>
        public string BusinessOwnershipPercent {
            get {
                return this.businessOwnershipPercentField;
            }
            set {
                this.businessOwnershipPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BusinessOwnershipPercentSpecified {
            get {
                return this.businessOwnershipPercentFieldSpecified;
            }
            set {
                this.businessOwnershipPercentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public FinalBusinessYearIndicator FinalBusinessYearIndicator {
            get {
                return this.finalBusinessYearIndicatorField;
            }
            set {
                this.finalBusinessYearIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FinalBusinessYearIndicatorSpecified {
            get {
                return this.finalBusinessYearIndicatorFieldSpecified;
            }
            set {
                this.finalBusinessYearIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PartnerCoOwnerData")]
        public PartnerCoOwnerDataType[] PartnerCoOwnerData {
            get {
                return this.partnerCoOwnerDataField;
            }
            set {
                this.partnerCoOwnerDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReturnLine", Namespace="http://www.cra-arc.gc.ca/xmlns/comm/2024/1-0-0")]
        public GenericReturnLineType[] ReturnLine {
            get {
                return this.returnLineField;
            }
            set {
                this.returnLineField = value;
            }
        }
    }
}
