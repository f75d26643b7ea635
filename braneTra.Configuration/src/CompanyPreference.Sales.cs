/*
 * Exposes sales settings as pairs of properties: a static property that reads and writes one
 * static field, and an underscore-prefixed instance property that forwards to it. The instance
 * members carry System.ComponentModel attributes so a PropertyGrid-style editor can list them
 * under the Sales category with a display name and description. Because every instance wrapper
 * forwards to static state, a change made through any CompanyPreference instance is seen by all
 * code reading the static property. No setter here validates its value, so whatever is assigned,
 * including a null string, is stored as given.
 */
using System.Linq;
using braneTra.Common;
using Gibraltar.Agent;
using System.ComponentModel;





namespace braneTra.Configuration
{
    #region Start Sales Default Fields
 public partial class CompanyPreference
    {
        #region Sales
        /// <summary>
        /// Grid-facing wrapper: reading or writing it goes straight to the static
        /// DisplayInventoryPriceWarning, so the editor shows and changes the shared value rather
        /// than a per-instance copy.
        /// </summary>
        [DisplayName("Display Inventory Price Warning")]
        [Description("Display a warning if the sales price is less than inventory items.")]
        [Browsable(true)]
        [Category("Sales")]
        public bool _DisplayInventoryPriceWarning { get { return DisplayInventoryPriceWarning; } set { DisplayInventoryPriceWarning = value; } }
        /// <summary>
        /// Shared flag kept in _allowinventorypriceWarning; both accessors touch only that field.
        /// </summary>
        public static bool DisplayInventoryPriceWarning { 
            get 
            {
                return _allowinventorypriceWarning;
            }
            set
            {
                _allowinventorypriceWarning = value;
            }
        }
        /// <summary>
        /// String wrapper for the grid; an empty or null entry is passed through unchanged to the
        /// static property.
        /// </summary>
        [DisplayName("Inventory Price Warning Message")]
        [Description("Display a warning if the sales price is less than inventory items.")]
        [Browsable(true)]
        [Category("Sales")]
        public string _InventoryPriceWarningMessage { get { return InventoryPriceWarningMessage; } set { InventoryPriceWarningMessage = value; } }
        /// <summary>
        /// Returns the text exactly as last assigned, so code that displays this message must cope
        /// with null or empty values itself.
        /// </summary>
        public static string InventoryPriceWarningMessage {
            get
            {
                return _inventorypriceWarningMessage;
            }
            set
            {
                _inventorypriceWarningMessage = value;
            }
        }
        /// <summary>
        /// Grid wrapper for the static EnableAllocated flag; toggling it in the editor changes the
        /// shared setting immediately.
        /// </summary>
        [DisplayName("Enable Allocated")]
        [Description("Enable allocated and transfer quantity from order to invoice.")]
        [Browsable(true)]
        [Category("Sales")]
        public bool _EnableAllocated { get { return EnableAllocated; } set { EnableAllocated = value; } }
        /// <summary>
        /// Backed by _enableAllocated with no side effects on set.
        /// </summary>
        public static bool EnableAllocated
        {
            get
            {
                return _enableAllocated;
            }
            set
            {
                _enableAllocated = value;
            }
        }
        /// <summary>
        /// Enum-typed wrapper, so a property grid can offer the TransferOptions members as choices;
        /// the setter does no range check, so an integer cast to TransferOptions outside its
        /// defined members is stored as well.
        /// </summary>
        [DisplayName("Transfer Option")]
        [Description("Enable allocated and transfer quantity from order to invoice.")]
        [Browsable(true)]
        [Category("Sales")]
        public TransferOptions _TransferOption { get { return TransferOption; } set{ TransferOption = value; } }
        /// <summary>
        /// Shared value kept in _transferOption.
        /// </summary>
        public static TransferOptions TransferOption
        {
            get
            {
                return _transferOption;
            }
            set
            {
                _transferOption = value;
            }
        }
        /// <summary>
        /// Grid wrapper that forwards to the static CreateSLAFromQuote.
        /// </summary>
        [DisplayName("Create SLA From Quote")]
        [Description("Create the service level agreement when processing a quote to order/invoice.")]
        [Browsable(true)]
        [Category("Sales")]
        public bool _CreateSLAFromQuote { get { return CreateSLAFromQuote; } set { CreateSLAFromQuote = value; } }
        /// <summary>
        /// Backed by _createSLAFromQuote.
        /// </summary>
        public static bool CreateSLAFromQuote
        {
            get
            {
                return _createSLAFromQuote;
            }
            set
            {
                _createSLAFromQuote = value;
            }
        }
        /// <summary>
        /// Grid wrapper that forwards to the static AutoCreateAndBuildAssembly.
        /// </summary>
        [DisplayName("Auto Create And Build Assembly")]
        [Description("Automatically create and build assembly items when processing orders.")]
        [Browsable(true)]
        [Category("Sales")]
        public bool _AutoCreateAndBuildAssembly { get { return AutoCreateAndBuildAssembly; } set { AutoCreateAndBuildAssembly = value; } }
        /// <summary>
        /// Stored in _autoBuild, a field whose name differs from the property, so searching for the
        /// property name will not find its storage.
        /// </summary>
        public static bool AutoCreateAndBuildAssembly
        {
            get
            {
                return _autoBuild;
            }
            set
            {
                _autoBuild = value;
            }
        }
        /// <summary>
        /// Grid wrapper that forwards to the static AutoPostingInvoices.
        /// </summary>
        [DisplayName("Auto Posting Invoices")]
        [Description("Automatically create and build assembly items when posting invoices.")]
        [Browsable(true)]
        [Category("Sales")]
        public bool _AutoPostingInvoices { get { return AutoPostingInvoices; } set { AutoPostingInvoices = value; } }
        /// <summary>
        /// Backed by _autopostingInvoices.
        /// </summary>
        public static bool AutoPostingInvoices
        {
            get
            {
                return _autopostingInvoices;
            }
            set
            {
                _autopostingInvoices = value;
            }
        }
        /// <summary>
        /// Grid wrapper that forwards to the static ProcessZeroShipped.
        /// </summary>
        [DisplayName("Process Zero Shipped")]
        [Description("Process zero shipped quantity items from an order to an invoice.")]
        [Browsable(true)]
        [Category("Sales")]
        public bool _ProcessZeroShipped { get { return ProcessZeroShipped; } set { ProcessZeroShipped = value; } }
        /// <summary>
        /// Backed by _processzeroShipped.
        /// </summary>
        public static bool ProcessZeroShipped
        {
            get
            {
                return _processzeroShipped;
            }
            set
            {
                _processzeroShipped = value;
            }
        }
        /// <summary>
        /// Grid wrapper that forwards to the static EnterSerialNumber.
        /// </summary>
        [DisplayName("Enter Serial Number")]
        [Description("Allow manual entry of serial numbers at the time of order and invoice.")]
        [Browsable(true)]
        [Category("Sales")]
        public bool _EnterSerialNumber { get { return EnterSerialNumber; } set { EnterSerialNumber = value; } }
        /// <summary>
        /// Backed by _enterserialNumber.
        /// </summary>
        public static bool EnterSerialNumber
        {
            get
            {
                return _enterserialNumber;
            }
            set
            {
                _enterserialNumber = value;
            }
        }
        /// <summary>
        /// Grid wrapper that forwards to the static TrackCOGSForNonInventory.
        /// </summary>
        [DisplayName("Track COGS For Non Inventory")]
        [Description("Track cost of goods sold for non inventory items.")]
        [Browsable(true)]
        [Category("Sales")]
        public bool _TrackCOGSForNonInventory { get { return TrackCOGSForNonInventory; } set { TrackCOGSForNonInventory = value; } }
        /// <summary>
        /// Stored in _noninventoryTrackCOGS, whose word order differs from the property name.
        /// </summary>
        public static bool TrackCOGSForNonInventory
        {
            get
            {
                return _noninventoryTrackCOGS;
            }
            set
            {
                _noninventoryTrackCOGS = value;
            }
        }
        /// <summary>
        /// Grid wrapper that forwards to the static PreventNegativeAllocation.
        /// </summary>
        [DisplayName("Prevent Negative Allocation")]
        [Description("Prevent negative allocation.")]
        [Browsable(true)]
        [Category("Sales")]
        public bool _PreventNegativeAllocation { get { return PreventNegativeAllocation; } set { PreventNegativeAllocation = value; } }
        /// <summary>
        /// Backed by _preventnegativeAllocation.
        /// </summary>
        public static bool PreventNegativeAllocation
        {
            get
            {
                return _preventnegativeAllocation;
            }
            set
            {
                _preventnegativeAllocation = value;
            }
        }
        /// <summary>
        /// Grid wrapper that forwards to the static CalculateBestPrice.
        /// </summary>
        [DisplayName("Calculate Best Price")]
        [Description("Always calculate the best price.")]
        [Browsable(true)]
        [Category("Sales")]
        public bool _CalculateBestPrice { get { return CalculateBestPrice; } set { CalculateBestPrice = value; } }
        /// <summary>
        /// Stored in _showBestPrice rather than in a field named after this property.
        /// </summary>
        public static bool CalculateBestPrice
        {
            get
            {
                return _showBestPrice;
            }
            set
            {
                _showBestPrice = value;
            }
        }
        /// <summary>
        /// Grid wrapper that forwards to the static AllowZeroSalesPrice.
        /// </summary>
        [DisplayName("Allow Zero Sales Price")]
        [Description("Show warning message for zero sales price.")]
        [Browsable(true)]
        [Category("Sales")]
        public bool _AllowZeroSalesPrice { get { return AllowZeroSalesPrice; } set { AllowZeroSalesPrice = value; } }
        /// <summary>
        /// Backed by _allowzeroSalesPrice.
        /// </summary>
        public static bool AllowZeroSalesPrice
        {
            get
            {
                return _allowzeroSalesPrice;
            }
            set
            {
                _allowzeroSalesPrice = value;
            }
        }
        /// <summary>
        /// String wrapper for the logo path; the grid edits it as plain text.
        /// </summary>
        [DisplayName("Company Logo Path")]
        [Description("Company logo path.")]
        [Browsable(true)]
        [Category("Sales")]
        public string _CompanyLogoPath { get { return CompanyLogoPath; } set { CompanyLogoPath = value; } }
        /// <summary>
        /// Holds only the path text in _companyLogoPath; setting it neither checks that the file
        /// exists nor loads an image from it.
        /// </summary>
        public static string CompanyLogoPath
        {
            get
            {
                return _companyLogoPath;
            }
            set
            {
                _companyLogoPath = value;
            }
        }
        [DisplayName("Company Logo")]
        [Description("Company logo.")]
        [Browsable(true)]
        [Category("Sales")]
        public System.Drawing.Image _CompanyLogo { get { return CompanyLogo; } set { CompanyLogo = value; } }
        public static System.Drawing.Image CompanyLogo { get { return null; } set {  } }
        #endregion
    }
    #endregion End Sales Default Fields
}
