/*
 * Holds company inventory and sales preferences as static properties, so each value is shared
 * across the whole process. Each static property is paired with an instance property that carries
 * System.ComponentModel display metadata, so an object of this class can be edited in a property
 * grid. Every instance getter reads the matching static property and every instance setter writes
 * it. All instances, and any code that reads the static members directly, therefore see a new
 * value as soon as it is set. Neither layer checks or converts values: whatever is assigned,
 * including null for the nullable decimals, is stored and returned as it is.
 */
using System.ComponentModel;
using Gibraltar.Agent;
using System.Drawing.Design;
using PostSharp.Aspects;

namespace braneTra.Configuration
{
    public partial class CompanyPreference
    {
        #region Inventory Preference

        /// <summary>
        /// This instance wrapper holds no state of its own, so editing it on any instance changes
        /// the shared static value.
        /// </summary>
        [DisplayName("Show Zero Available Warning")]
        [Category("Inventory")]
        [Browsable(true)]
        [Description("Display a message warning if the quantity available is zero.")]
        public bool _ShowZeroAvailableWarning
        {
            // Reads through to the static property rather than a field, so a value set elsewhere
            // in code appears here without refreshing the instance.
            get
            {
                return ShowZeroAvailableWarning;
            }
            set
            {
                ShowZeroAvailableWarning = value;
            }
        }
        /// <summary>
        /// Stores the setting in _showzeroavailableWarning, so code can read the preference without
        /// creating an instance.
        /// </summary>
        public static bool ShowZeroAvailableWarning
        {
            get
            {
                return _showzeroavailableWarning;
            }
            set
            {
                _showzeroavailableWarning = value;
            }
        }

        /// <summary>
        /// Nullable, so the grid can leave it empty; a null assigned here reaches AmountOfSales
        /// unchanged instead of becoming zero.
        /// </summary>
        [DisplayName("Amount Of Sales")]
        [Category("Inventory")]
        [Browsable(true)]
        [Description("Bonus points forumala in amount of sales.")]
        public decimal? _AmountOfSales
        {
            get
            {
                return AmountOfSales;
            }
            set
            {
                AmountOfSales = value;
            }
        }
        /// <summary>
        /// Backed by _amountofSales; callers must handle null, since nothing here substitutes a
        /// default.
        /// </summary>
        public static decimal? AmountOfSales
        {
            get
            {
                return _amountofSales;
            }
            set
            {
                _amountofSales = value;
            }
        }

        /// <summary>
        /// Unlike AmountOfSales this is a non-nullable decimal, so it cannot be cleared to empty.
        /// </summary>
        [DisplayName("Points Per Sales")]
        [Category("Inventory")]
        [Browsable(true)]
        [Description("Bonus points formula in point per sales.")]
        public decimal _PointsPerSales
        {
            get
            {
                return PointsPerSales;
            }
            set
            {
                PointsPerSales = value;
            }
        }
        /// <summary>
        /// Backed by _pointsperSales; setting 2.5 through any instance makes this return 2.5 for
        /// every caller.
        /// </summary>
        public static decimal PointsPerSales
        {
            get
            {
                return _pointsperSales;
            }
            set
            {
                _pointsperSales = value;
            }
        }
        #endregion

        #region Sales Preference
        /// <summary>
        /// Typed as BillToDisplay, so whatever values that type allows pass straight through to the
        /// static property.
        /// </summary>
        [Description("Bill to and ship to display.")]
        [Category("Sales")]
        [Browsable(true)]
        [DisplayName("Bill To Ship To Display")]
        public BillToDisplay _BillToShipToDisplay
        {
            get
            {
                return BillToShipToDisplay;
            }
            set
            {
                BillToShipToDisplay = value;
            }
        }
        /// <summary>
        /// The backing field is _billTo, whose name differs from the property's, so search for
        /// _billTo when tracing where the value is stored.
        /// </summary>
        public static BillToDisplay BillToShipToDisplay
        {
            get
            {
                return _billTo;
            }
            set
            {
                _billTo = value;
            }
        }

        /// <summary>
        /// For example, setting 5 on one instance makes DefaultARQuantity return 5 everywhere,
        /// including through instances created later.
        /// </summary>
        [Category("Sales")]
        [DisplayName("Default AR Quantity")]
        [Browsable(true)]
        [Description("Default quantity for Sales.")]
        public decimal _DefaultARQuantity
        {
            get
            {
                return DefaultARQuantity;
            }
            set
            {
                DefaultARQuantity = value;
            }
        }
        /// <summary>
        /// Backed by _defaultARQuantity with no range check, so zero or negative values are stored
        /// as given.
        /// </summary>
        public static decimal DefaultARQuantity
        {
            get
            {
                return _defaultARQuantity;
            }
            set
            {
                _defaultARQuantity = value;
            }
        }

        /// <summary>
        /// This nullable decimal is passed through unchanged, so null and zero stay distinct for
        /// whoever reads DaysPastDue.
        /// </summary>
        [Category("Sales")]
        [DisplayName("Days Past Due")]
        [Description("Extend past due days.")]
        [Browsable(true)]
        public decimal? _DaysPastDue
        {
            get
            {
                return DaysPastDue;
            }
            set
            {
                DaysPastDue = value;
            }
        }
        /// <summary>
        /// Backed by _daysPastDue with no rounding, so a fractional value such as 1.5 comes back as
        /// 1.5.
        /// </summary>
        public static decimal? DaysPastDue
        {
            get
            {
                return _daysPastDue;
            }
            set
            {
                _daysPastDue = value;
            }
        }

        /// <summary>
        /// This boolean flag is forwarded unchanged to the static UsePONumberDate.
        /// </summary>
        [Category("Sales")]
        [Browsable(true)]
        [Description("Use business date for PO number.")]
        [DisplayName("Use PO Number Date")]
        public bool _UsePONumberDate
        {
            get
            {
                return UsePONumberDate;
            }
            set
            {
                UsePONumberDate = value;
            }
        }
        /// <summary>
        /// The backing field is _numberPODate, whose name does not follow the property's name.
        /// </summary>
        public static bool UsePONumberDate
        {
            get
            {
                return _numberPODate;
            }
            set
            {
                _numberPODate = value;
            }
        }

        /// <summary>
        /// The flag itself lives in the static UpdateInventoryInfoSales; this property only
        /// forwards to it.
        /// </summary>
        [Category("Sales")]
        [DisplayName("Update Inventory Info Sales")]
        [Browsable(true)]
        [Description("Update inventory item fields on sales forms after an inventory update.")]
        public bool _UpdateInventoryInfoSales
        {
            get
            {
                return UpdateInventoryInfoSales;
            }
            set
            {
                UpdateInventoryInfoSales = value;
            }
        }
        /// <summary>
        /// Backed by _updateinventoryInfoSales; because the value is static, toggling it affects
        /// every reader at once.
        /// </summary>
        public static bool UpdateInventoryInfoSales
        {
            get
            {
                return _updateinventoryInfoSales;
            }
            set
            {
                _updateinventoryInfoSales = value;
            }
        }

        /// <summary>
        /// The grid shows "Track Discount Order" while code uses DiscountOrder, so search for both
        /// names when tracing this setting.
        /// </summary>
        [DisplayName("Track Discount Order")]
        [Category("Sales")]
        [Browsable(true)]
        [Description("Track discounts in general ledger.")]
        public bool _DiscountOrder
        {
            get
            {
                return DiscountOrder;
            }
            set
            {
                DiscountOrder = value;
            }
        }
        /// <summary>
        /// Backed by _discountOrder.
        /// </summary>
        public static bool DiscountOrder
        {
            get
            {
                return _discountOrder;
            }
            set
            {
                _discountOrder = value;
            }
        }

        /// <summary>
        /// Reads and writes the static CheckDuplicatePONumber and nothing else.
        /// </summary>
        [DisplayName("Check Duplicate PO Number")]
        [Category("Sales")]
        [Browsable(true)]
        [Description("Check for duplicate PO number.")]
        public bool _CheckDuplicatePONumber
        {
            get
            {
                return CheckDuplicatePONumber;
            }
            set
            {
                CheckDuplicatePONumber = value;
            }
        }
        /// <summary>
        /// Backed by _checkDuplicatePONumber.
        /// </summary>
        public static bool CheckDuplicatePONumber
        {
            get
            {
                return _checkDuplicatePONumber;
            }
            set
            {
                _checkDuplicatePONumber = value;
            }
        }

        /// <summary>
        /// Forwards to the static CreditLimitMessage, so a change made in the grid is seen by any
        /// code reading that property.
        /// </summary>
        [DisplayName("Credit Limit Message")]
        [Category("Sales")]
        [Browsable(true)]
        [Description("Display over credit limit message.")]
        public bool _CreditLimitMessage
        {
            get
            {
                return CreditLimitMessage;
            }
            set
            {
                CreditLimitMessage = value;
            }
        }
        /// <summary>
        /// Backed by _creditlimitMessage.
        /// </summary>
        public static bool CreditLimitMessage
        {
            get
            {
                return _creditlimitMessage;
            }
            set
            {
                _creditlimitMessage = value;
            }
        }

        /// <summary>
        /// Forwards to the static EnableBackOrders.
        /// </summary>
        [Category("Sales")]
        [DisplayName("Enable Back Orders")]
        [Description("Enable back orders.")]
        [Browsable(true)]
        public bool _EnableBackOrders
        {
            get
            {
                return EnableBackOrders;
            }
            set
            {
                EnableBackOrders = value;
            }
        }
        /// <summary>
        /// Backed by _enablebackOrders; no other preference in this file is changed when it is set.
        /// </summary>
        public static bool EnableBackOrders
        {
            get
            {
                return _enablebackOrders;
            }
            set
            {
                _enablebackOrders = value;
            }
        }

        /// <summary>
        /// The instance property is spelled _UseorderNumber while the static one is UseOrderNumber,
        /// so lookups by name through reflection or binding must use the instance spelling.
        /// </summary>
        [Category("Sales")]
        [DisplayName("Use Order Number")]
        [Description("When processing orders, use the order number as the invoice number.")]
        [Browsable(true)]
        public bool _UseorderNumber
        {
            get
            {
                return UseOrderNumber;
            }
            set
            {
                UseOrderNumber = value;
            }
        }
        /// <summary>
        /// Backed by _useorderNumber.
        /// </summary>
        public static bool UseOrderNumber
        {
            get
            {
                return _useorderNumber;
            }
            set
            {
                _useorderNumber = value;
            }
        }

        /// <summary>
        /// Forwards to the static ShowCustomerNotes.
        /// </summary>
        [DisplayName("Show Customer Notes")]
        [Description("Display customer notes when adding a new order.")]
        [Category("Sales")]
        [Browsable(true)]
        public bool _ShowCustomerNotes
        {
            get
            {
                return ShowCustomerNotes;
            }
            set
            {
                ShowCustomerNotes = value;
            }
        }
        /// <summary>
        /// The backing field is _usecustomerNotes, which is not named after ShowCustomerNotes.
        /// </summary>
        public static bool ShowCustomerNotes
        {
            get
            {
                return _usecustomerNotes;
            }
            set
            {
                _usecustomerNotes = value;
            }
        }

        /// <summary>
        /// This flag is stored separately from ShowCustomerNotes, so either one can be on without
        /// the other.
        /// </summary>
        [Description("Display customer notes when opening existing orders.")]
        [Category("Sales")]
        [Browsable(true)]
        [DisplayName("Show Customer Notes On Existing Order")]
        public bool _ShowCustomerNotesOnExistingOrder
        {
            get
            {
                return ShowCustomerNotesOnExistingOrder;
            }
            set
            {
                ShowCustomerNotesOnExistingOrder = value;
            }
        }
        /// <summary>
        /// Backed by _showcustomerExistingNotes.
        /// </summary>
        public static bool ShowCustomerNotesOnExistingOrder
        {
            get
            {
                return _showcustomerExistingNotes;
            }
            set
            {
                _showcustomerExistingNotes = value;
            }
        }
        #endregion
    }
}
