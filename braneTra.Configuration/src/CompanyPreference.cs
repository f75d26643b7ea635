/*
 * Holds company-wide preference values in static fields and exposes each one twice: through a
 * static property for code and through an instance property that carries System.ComponentModel
 * attributes, so an instance can be handed to a property-grid style editor. Each instance property
 * shown only forwards to its static counterpart, so an edit made through any instance changes the
 * value for all code in the application domain, and instances hold no state of their own. The
 * attributes set the caption, help text, category ("Setup" or "System") and whether a row is
 * shown. Neither layer validates or converts values; they pass through unchanged.
 */
using System;
using System.ComponentModel;

namespace braneTra.Configuration
{
    public partial class CompanyPreference
    {
        /// <summary>
        /// The backing fields are static, so there is one copy per application domain. Each starts
        /// at its type default (0, false, null, or the enum member with value zero) until something
        /// assigns it.
        /// </summary>
        private static int _defaultShipVia;
        /// <summary>
        /// The display text is stored apart from the numeric _defaultShipVia, and neither accessor
        /// pair updates the other. Code that changes the numeric id must also set this text, or the
        /// shown ship-via text will not match the id.
        /// </summary>
        private static string _stringDefaultShipVia;
        private static int _defaultTerms;
        private static int _defaultCurrency;
        private static bool _deleteAfterConversion;
        private static bool _usecurrentExchangeRate;
        private static bool _postedunpostedMessage;
        private static bool _checkCCOnPost;
        private static bool _checkBlankAcctDef;
        private static SummaryReportBasis _summaryReportBasis;
        private static bool _allowQuickenDate;
        private static int _updateServerHour;
        private static bool _forceCheckNumberPrinting;
        private static string _defaultCountry;
        private static bool _auditTrail;
        private static int _salespriceeDecimal;
        private static int _purchasecostDecimal;
        private static int _totalpriceDecimal;
        private static int _warehouseID;
        private static string _itemclassCode;
        private static string _itemType;
        private static string _itemClassification;
        private static decimal _minimumprofitMargin;
        private static InvCostMethod _costingMethod;
        private static bool _specialpricingMessage;
        private static bool _preventnegativeStock;
        private static bool _shownegativestockMessage;
        private static bool _showzeroavailableWarning;
        /// <summary>
        /// This is nullable, so null (no value given) stays distinct from an explicit 0.
        /// </summary>
        private static decimal? _amountofSales;
        private static decimal _pointsperSales;
        private static BillToDisplay _billTo;
        private static decimal _defaultARQuantity;
        /// <summary>
        /// This is also nullable, so an unset value reads as null, not 0.
        /// </summary>
        private static decimal? _daysPastDue;
        private static bool _numberPODate;
        private static bool _updateinventoryInfoSales;
        private static bool _discountOrder;
        private static bool _checkDuplicatePONumber;
        private static bool _creditlimitMessage;
        private static bool _enablebackOrders;
        private static bool _useorderNumber;
        private static bool _usecustomerNotes;
        private static bool _showcustomerExistingNotes;
        private static bool _allowinventorypriceWarning;
        private static string _inventorypriceWarningMessage;
        private static bool _enableAllocated;
        private static TransferOptions _transferOption;
        private static bool _createSLAFromQuote;
        private static bool _autoBuild;
        private static bool _autopostingInvoices;
        private static bool _processzeroShipped;
        private static bool _enterserialNumber;
        private static bool _noninventoryTrackCOGS;
        private static bool _preventnegativeAllocation;
        private static bool _showBestPrice;
        private static bool _allowzeroSalesPrice;
        private static string _companyLogoPath;
        private static bool _usecompanyLogo;
        private static string _defaultInvoiceType;
        private static bool _allowSerialPurchase;
        private static bool _allowPOVendorInventory;
        private static bool _discountPurchase;
        private static bool _selectVendorBill;
        private static bool _createBill;
        private static bool _autoReceiveItems;
        private static bool _updateInventoryInfoPurchasing;
        private static bool _checkBillsForDuplicateInvoice;
        private static string _invoiceNoFilter;
        private static bool _apClearing;
        private static bool _useFixedCostPO;
        private static bool _enableMultipleTerms;
        private static bool _showVendorNotes;
        private static bool _showVendorNotesExisting;
        private static string _defaultReference;
        private static string _defaultOrderNumber;
        private static string _defaultOrderBy;
        /// <summary>
        /// These five members are public fields rather than private ones, so callers can read and
        /// assign them directly. They have no property wrapper in this file, so they never appear
        /// in the editor.
        /// </summary>
        public static PaycheckDefaultHours _paycheckDefaultHours;
        public static DayOfWeek _firstdayWeek;
        public static DefaultPayPeriod _defaultpayPeriod;
        public static bool _timeclockMilitaryTime;
        public static bool _recurrPaycheckWarning;
        private static FieldCasing _textfieldCase;
        private static FieldCasing _primaryfieldCase;
        private static FieldCasing _sentencefieldCase;
        private static ApplyDiscountInterest _applyDiscount;
        private static bool _applyPayments;
        private static bool _allowZeroGL;
        private static bool _enableComplexARAP;
        private static bool _recapdisplayPostedEntriesOnly;
        private static bool _checkreversalForVoidingOptions;
        private static bool _standardCostUpdate;
        private static StartOfWeek _startOfWeek;
        /// <summary>
        /// Mail settings are held as plain strings, ints and flags. This file only stores them and
        /// performs no connection or lookup with them.
        /// </summary>
        private static string _smtpServer;
        private static int _smtpPort;
        private static bool _smtpAuthentication;
        private static bool _enableSSL;
        private static string _smtpUsername;
        private static string _smtpPassword;
        private static string _fromEmail;
        private static string _fromName;
        private static string _websiteBizCore;
        private static string _setFrequency;
        private static string _mercuryCreditServer;
        private static string _mercuryMerchantNumber;
        private static string _tcpDatabase;
        private static string _tcpPassword;
        private static string _tcpServerName;
        private static string _tcpUserName;
        private static bool _deleteACOrders;
        private static bool _dhlCalculateWeight;
        private static bool _enableTokenization;
        private static bool _fedexCalculateWeight;
        private static bool _shiprushDHLOverride;
        private static bool _shiprushfedexOverride;
        private static bool _shiprushupsOverride;
        private static bool _shiprushuspsOverride;
        private static bool _upscalculateWeight;
        private static bool _uspscalculateWeight;
        private static int _concurrencyID;
        private static bool _useLINQ;
        /// <summary>
        /// This is typed as object, so any value can be stored here, and readers must cast it to
        /// whatever type they expect.
        /// </summary>
        private static object _baseCurrency;

        #region Properties
        /// <summary>
        /// Browsable(false) hides the numeric id from the editor. The display-text property below
        /// has the same caption and is browsable, so the grid shows a single "Default Ship Via" row
        /// holding text.
        /// </summary>
        [DisplayName("Default Ship Via")]
        [Description("Default ship via field")]
        [Category("Setup")]
        [Browsable(false)]
        public int _DefaultShipVia { get { return DefaultShipVia; } set { DefaultShipVia = value; } }
        /// <summary>
        /// This static property is the accessor that code uses. The underscore-prefixed instance
        /// property above exists only to forward to it, because property-grid editors list instance
        /// properties, not static ones.
        /// </summary>
        public static int DefaultShipVia { get { return CompanyPreference._defaultShipVia; } set { CompanyPreference._defaultShipVia = value; } }
    
        [DisplayName("Default Ship Via")]
        [Description("Default ship via field")]
        [Category("Setup")]
        [Browsable(true)]
        public string _DefaultShipViaDisplayValue { get { return DefaultShipViaDisplayValue; } set { DefaultShipViaDisplayValue = value; } }
        /// <summary>
        /// Setting this text leaves DefaultShipVia unchanged. For example, assigning a new name
        /// here while the id stays 3 leaves the two values describing different things.
        /// </summary>
        public static string DefaultShipViaDisplayValue { get { return CompanyPreference._stringDefaultShipVia; } set { CompanyPreference._stringDefaultShipVia = value; } }
    
        /// <summary>
        /// The attribute order differs from the neighbouring properties, but order has no effect on
        /// how the attributes are read.
        /// </summary>
        [Description("Default terms field")]
        [Category("Setup")]
        [DisplayName("Default Terms")]
        [Browsable(true)]
        public int _DefaultTerms { get { return DefaultTerms; } set { DefaultTerms = value; } }
        public static int DefaultTerms { get { return CompanyPreference._defaultTerms; } set { CompanyPreference._defaultTerms = value; } }
    
        /// <summary>
        /// Only the int currency setting is exposed to the editor. BaseCurrency, declared next, has
        /// no instance wrapper.
        /// </summary>
        [DisplayName("Default Currency")]
        [Description("Default currency field")]
        [Category("Setup")]
        [Browsable(true)]
        public int _DefaultCurrency { get { return DefaultCurrency; } set { DefaultCurrency = value; } }
        public static int DefaultCurrency { get { return CompanyPreference._defaultCurrency; } set { CompanyPreference._defaultCurrency = value; } }
        /// <summary>
        /// BaseCurrency has no attributes and no instance wrapper, so only code can reach it and it
        /// never appears as an editor row.
        /// </summary>
        public static object BaseCurrency { get { return CompanyPreference._baseCurrency; } set { CompanyPreference._baseCurrency = value; } }
    
        /// <summary>
        /// Each Setup entry below follows the same pattern: attributes on an instance wrapper that
        /// reads and writes the matching static property, which in turn reads and writes a private
        /// static field.
        /// </summary>
        [DisplayName("Delete Transaction After Conversion")]
        [Description("Delete the transaction after conversion.")]
        [Category("Setup")]
        [Browsable(true)]
        public bool _DeleteTransactionAfterConversion { get { return DeleteTransactionAfterConversion; } set { DeleteTransactionAfterConversion = value; } }
        public static bool DeleteTransactionAfterConversion { get { return CompanyPreference._deleteAfterConversion; } set { CompanyPreference._deleteAfterConversion = value; } }
    
        [DisplayName("Use Current Exchange Rate")]
        [Description("Use current exchange rate when duplicating transactions.")]
        [Category("Setup")]
        [Browsable(true)]
        public bool _UseExchangeRate { get { return UseExchangeRate; } set { UseExchangeRate = value; } }
        public static bool UseExchangeRate { get { return CompanyPreference._usecurrentExchangeRate; } set { CompanyPreference._usecurrentExchangeRate = value; } }
    
        [DisplayName("Post / Unpost Message")]
        [Description("Display notification messages upon Posting and Unposting.")]
        [Category("Setup")]
        [Browsable(true)]
        public bool _PostUnpostMessage { get { return PostUnpostMessage; } set { PostUnpostMessage = value; } }
        public static bool PostUnpostMessage { get { return CompanyPreference._postedunpostedMessage; } set { CompanyPreference._postedunpostedMessage = value; } }
    
        [DisplayName("Check Credit Card On Post")]
        [Description("Check credit card type before posting.")]
        [Category("Setup")]
        [Browsable(true)]
        public bool _CheckCreditCardOnPost { get { return CheckCreditCardOnPost; } set { CheckCreditCardOnPost = value; } }
        public static bool CheckCreditCardOnPost { get { return CompanyPreference._checkCCOnPost; } set { CompanyPreference._checkCCOnPost = value; } }
    
        [DisplayName("Check Default Accounts")]
        [Description("Shows the Default Accounts form if ever there are unspecified default accounts.")]
        [Category("Setup")]
        [Browsable(true)]
        public bool _CheckBlankAccountDefault { get { return CheckBlankAccountDefault; } set { CheckBlankAccountDefault = value; } }
        public static bool CheckBlankAccountDefault { get { return CompanyPreference._checkBlankAcctDef; } set { CompanyPreference._checkBlankAcctDef = value; } }
    
        /// <summary>
        /// The description names two cases, Accrual and Cash. The property holds whatever
        /// SummaryReportBasis value is assigned, including an unset default of zero.
        /// </summary>
        [DisplayName("Summary Report Basis")]
        [Description("Summary Report Basis. Could either be Accrual or Cash.")]
        [Category("Setup")]
        [Browsable(true)]
        public SummaryReportBasis _SummaryReportBasis { get { return SummaryReportBasis; } set { SummaryReportBasis = value; } }
        /// <summary>
        /// This static property shares its name with its enum type. C# allows this, resolving the
        /// name in type positions to the enum and in the wrapper's getter and setter to this
        /// property.
        /// </summary>
        public static SummaryReportBasis SummaryReportBasis { get { return CompanyPreference._summaryReportBasis; } set { CompanyPreference._summaryReportBasis = value; } }
    
        /// <summary>
        /// The caption and description here refer to the AllowQuickenDate value that is read and
        /// written.
        /// </summary>
        [DisplayName("Allow Quicken Date")]
        [Description("Allow Quicken date entry.")]
        [Category("System")]
        [Browsable(true)]
        public bool _AllowQuickenDate { get { return AllowQuickenDate; } set { AllowQuickenDate = value; } }
        /// <summary>
        /// The flag is only stored here. Whatever date-entry behaviour it enables lives in the code
        /// that reads it.
        /// </summary>
        public static bool AllowQuickenDate { get { return CompanyPreference._allowQuickenDate; } set { CompanyPreference._allowQuickenDate = value; } }
    
        /// <summary>
        /// Shown in the "System" category.
        /// </summary>
        [DisplayName("Update Server Hour")]
        [Description("Hour of the day at which the server is updated.")]
        [Category("System")]
        [Browsable(true)]
        public int _UpdateServerHour { get { return UpdateServerHour; } set { UpdateServerHour = value; } }
        /// <summary>
        /// There is no range check: any int, including negatives or values above 23, is stored as
        /// given. Code that reads this value must handle out-of-range hours itself.
        /// </summary>
        public static int UpdateServerHour { get { return CompanyPreference._updateServerHour; } set { CompanyPreference._updateServerHour = value; } }
        #endregion
    }
}
