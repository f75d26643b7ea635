/*
 * Exposes company settings for the System and Inventory groups as pairs of properties over shared
 * static fields. Each pair has an instance property carrying editor attributes and a static
 * property that reads and writes the backing field, and the instance property only forwards to the
 * static one. Because every value lives in static state, any instance and direct static access all
 * see and change the same setting. Neither accessor checks or converts values, so whatever is
 * assigned is returned unchanged until the next assignment.
 */
using System;
using System.ComponentModel;
using braneTra.Configuration.Aspects;
using PostSharp.Aspects;
using Gibraltar.Agent.PostSharp;

namespace braneTra.Configuration
{
    /// <summary>
    /// Provides interfaces to system settings
    /// </summary>
    public partial class CompanyPreference
    {
        /// <summary>
        /// The instance form exists because TypeDescriptor-based editors such as a PropertyGrid
        /// list only instance properties. The attributes give it a label, a help text and the
        /// "System" group, so the editor can show the static value and write it back.
        /// </summary>
        [LogException]
        [DisplayName("Force Check Number Printing")]
        [Description("Assign check numbers after printing.")]
        [Category("System")]
        [Browsable(true)]
        public bool _ForceCheckNumberPrinting
        {
            get
            {
                return ForceCheckNumberPrinting;
            }
            set
            {
                ForceCheckNumberPrinting = value;
            }
        }

        /// <summary>
        /// Callers that need the flag without an instance read it here. A change made through
        /// _ForceCheckNumberPrinting on any object is visible here at once, since both end at
        /// _forceCheckNumberPrinting.
        /// </summary>
        [LogException]
        static public bool ForceCheckNumberPrinting
        {
            get
            {
                return _forceCheckNumberPrinting;
            }

            set
            {
                _forceCheckNumberPrinting = value;
            }
        }

        /// <summary>
        /// Null and empty strings pass through unchanged, so readers of DefaultCountry must handle
        /// both.
        /// </summary>
        [LogException]
        [Category("System")]
        [Browsable(true)]
        [Description("Default country field")]
        [DisplayName("Default Country")]
        public string _DefaultCountry
        {
            get
            {
                return DefaultCountry;
            }
            set
            {
                DefaultCountry = value;
            }
        }

        /// <summary>
        /// Setting CompanyPreference.DefaultCountry directly also changes what _DefaultCountry
        /// shows on every existing instance.
        /// </summary>
        [LogException]
        static public string DefaultCountry
        {
            get
            {
                return _defaultCountry;
            }
            set
            {
                _defaultCountry = value;
            }
        }

        /// <summary>
        /// Editor-facing wrapper for the audit-trail switch; its getter and setter both go through
        /// EnableAuditTrail.
        /// </summary>
        [LogException]
        [DisplayName("Enable Audit Trail")]
        [Description("Enable audit trail logs.")]
        [Category("System")]
        [Browsable(true)]
        public bool _EnableAuditTrail
        {
            get
            {
                return EnableAuditTrail;
            }
            set
            {
                EnableAuditTrail = value;
            }
        }

        /// <summary>
        /// The static property is backed by _auditTrail, whose name differs from the property name.
        /// Search for that field when tracing where the flag is set outside these accessors.
        /// </summary>
        [LogException]
        static public bool EnableAuditTrail
        {
            get
            {
                return _auditTrail;
            }
            set
            {
                _auditTrail = value;
            }
        }


        /// <summary>
        /// Any int is accepted, including zero and negative numbers, because no range check is made
        /// in either accessor.
        /// </summary>
        [LogException]
        [DisplayName("Sales Price Decimal Places")]
        [Description("Sales price decimal places.")]
        [Category("System")]
        [Browsable(true)]
        public int _SalesPriceDecimalPlaces
        {
            get
            {
                return SalesPriceDecimalPlaces;
            }
            set
            {
                SalesPriceDecimalPlaces = value;
            }
        }

        /// <summary>
        /// For example, assigning 3 to _SalesPriceDecimalPlaces on one instance stores 3 in
        /// _salespriceeDecimal, so this property and every instance's wrapper then return 3.
        /// </summary>
        [LogException]
        static public int SalesPriceDecimalPlaces
        {
            get
            {
                return _salespriceeDecimal;
            }
            set
            {
                _salespriceeDecimal = value;
            }
        }

        /// <summary>
        /// Same forwarding pattern as the sales-price setting, but it is kept in its own field, so
        /// the two precisions can differ.
        /// </summary>
        [LogException]
        [DisplayName("Purchase Cost Decimal Places")]
        [Description("Purchase cost decimal places.")]
        [Category("System")]
        [Browsable(true)]
        public int _PurchaseCostDecimalPlaces
        {
            get
            {
                return PurchaseCostDecimalPlaces;
            }
            set
            {
                PurchaseCostDecimalPlaces = value;
            }
        }

        [LogException]
        static public int PurchaseCostDecimalPlaces
        {
            get
            {
                return _purchasecostDecimal;
            }
            set
            {
                _purchasecostDecimal = value;
            }
        }

        /// <summary>
        /// Forwards to TotalDecimalPlaces. It is independent of the sales-price and purchase-cost
        /// precisions, and nothing here derives one from another.
        /// </summary>
        [LogException]
        [DisplayName("Total Decimal Places")]
        [Description("Total decimal places.")]
        [Category("System")]
        [Browsable(true)]
        public int _TotalDecimalPlaces
        {
            get
            {
                return TotalDecimalPlaces;
            }
            set
            {
                TotalDecimalPlaces = value;
            }
        }

        /// <summary>
        /// Backed by _totalpriceDecimal; the accessor returns the stored int without adjusting it.
        /// </summary>
        [LogException]
        static public int TotalDecimalPlaces
        {
            get
            {
                return _totalpriceDecimal;
            }
            set
            {
                _totalpriceDecimal = value;
            }
        }

        /// <summary>
        /// The first setting in the "Inventory" group. The id is stored as given, and nothing here
        /// checks that a matching warehouse exists.
        /// </summary>
        [LogException]
        [Browsable(true)]
        [Description("Default inventory warehouse ID.")]
        [Category("Inventory")]
        [DisplayName("Default Warehouse ID")]
        public int _DefaultWarehouseID
        {
            get
            {
                return DefaultWarehouseID;
            }
            set
            {
                DefaultWarehouseID = value;
            }
        }

        /// <summary>
        /// Static access to the warehouse id for code that has no CompanyPreference object. Its
        /// only state is _warehouseID.
        /// </summary>
        [LogException]
        static public int DefaultWarehouseID
        {
            get
            {
                return _warehouseID;
            }
            set
            {
                _warehouseID = value;
            }
        }

        /// <summary>
        /// Wrapper for the item class code; reads and writes go through DefaultItemClassCode to the
        /// shared field.
        /// </summary>
        [LogException]
        [DisplayName("Default Item Class Code")]
        [Category("Inventory")]
        [Browsable(true)]
        [Description("Default inventory class code.")]
        public string _DefaultItemClassCode
        {
            get
            {
                return DefaultItemClassCode;
            }
            set
            {
                DefaultItemClassCode = value;
            }
        }

        /// <summary>
        /// The string is held in _itemclassCode and returned as assigned, with null or empty values
        /// passed through.
        /// </summary>
        [LogException]
        static public string DefaultItemClassCode
        {
            get
            {
                return _itemclassCode;
            }
            set
            {
                _itemclassCode = value;
            }
        }

        /// <summary>
        /// Stores the default item type as free text, because the property is typed string and no
        /// list of allowed values is enforced here.
        /// </summary>
        [LogException]
        [Browsable(true)]
        [Description("Default inventory item type.")]
        [Category("Inventory")]
        [DisplayName("Default Item Type")]
        public string _DefaultItemType
        {
            get
            {
                return DefaultItemType;
            }
            set
            {
                DefaultItemType = value;
            }
        }

        /// <summary>
        /// Backed by _itemType. Changes here show up in the _DefaultItemType wrapper on all
        /// instances.
        /// </summary>
        [LogException]
        static public string DefaultItemType
        {
            get
            {
                return _itemType;
            }
            set
            {
                _itemType = value;
            }
        }

        /// <summary>
        /// Wrapper for the classification string, which is kept apart from the class code and item
        /// type strings.
        /// </summary>
        [LogException]
        [DisplayName("Default Item Classification")]
        [Browsable(true)]
        [Description("Default inventory classification.")]
        [Category("Inventory")]
        public string _DefaultItemClassification
        {
            get
            {
                return DefaultItemClassification;
            }
            set
            {
                DefaultItemClassification = value;
            }
        }

        /// <summary>
        /// Both accessors work on _itemClassification directly, without trimming or case changes.
        /// </summary>
        [LogException]
        static public string DefaultItemClassification
        {
            get
            {
                return _itemClassification;
            }
            set
            {
                _itemClassification = value;
            }
        }

        /// <summary>
        /// The margin is a decimal and is stored with no scaling or bounds, so its unit is whatever
        /// callers assume.
        /// </summary>
        [LogException]
        [Browsable(true)]
        [DisplayName("Default Minimum Profit Margin")]
        [Description("Default minimum profit margin.")]
        [Category("Inventory")]
        public decimal _DefaultMinimumProfitMargin
        {
            get
            {
                return DefaultMinimumProfitMargin;
            }
            set
            {
                DefaultMinimumProfitMargin = value;
            }
        }

        /// <summary>
        /// Static access to the margin through _minimumprofitMargin; negative values are kept as
        /// assigned.
        /// </summary>
        [LogException]
        static public decimal DefaultMinimumProfitMargin
        {
            get
            {
                return _minimumprofitMargin;
            }
            set
            {
                _minimumprofitMargin = value;
            }
        }

        /// <summary>
        /// Typed as InvCostMethod, so an editor shows the choices that type allows, and the chosen
        /// value goes straight to CostingMethod.
        /// </summary>
        [LogException]
        [DisplayName("Costing Method")]
        [Description("Inventory costing method.")]
        [Category("Inventory")]
        [Browsable(true)]
        public InvCostMethod _CostingMethod
        {
            get
            {
                return CostingMethod;
            }
            set
            {
                CostingMethod = value;
            }
        }

        /// <summary>
        /// Returns whatever InvCostMethod value was last stored in _costingMethod, with no mapping
        /// or fallback.
        /// </summary>
        [LogException]
        static public InvCostMethod CostingMethod
        {
            get
            {
                return _costingMethod;
            }
            set
            {
                _costingMethod = value;
            }
        }

        /// <summary>
        /// Switch for showing special-pricing messages; it forwards to the static flag like the
        /// other wrappers.
        /// </summary>
        [LogException]
        [DisplayName("Display Special Pricing Messages")]
        [Browsable(true)]
        [Description("Display customer and inventory special pricing message when creating invoices.")]
        [Category("Inventory")]
        public bool _DisplaySpecialPricingMessages
        {
            get
            {
                return DisplaySpecialPricingMessages;
            }
            set
            {
                DisplaySpecialPricingMessages = value;
            }
        }

        /// <summary>
        /// Backed by _specialpricingMessage and shared by all instances.
        /// </summary>
        [LogException]
        static public bool DisplaySpecialPricingMessages
        {
            get
            {
                return _specialpricingMessage;
            }
            set
            {
                _specialpricingMessage = value;
            }
        }

        /// <summary>
        /// Wrapper for the negative-stock rule. It is stored separately from
        /// ShowNegativeStockMessage, and nothing here links the two flags.
        /// </summary>
        [LogException]
        [Browsable(true)]
        [Description("Prevent negative stock.")]
        [DisplayName("Prevent Negative Stock")]
        [Category("Inventory")]
        public bool _PreventNegativeStock
        {
            get
            {
                return PreventNegativeStock;
            }
            set
            {
                PreventNegativeStock = value;
            }
        }

        /// <summary>
        /// Reads and writes _preventnegativeStock directly; setting one flag leaves the other
        /// unchanged.
        /// </summary>
        [LogException]
        static public bool PreventNegativeStock
        {
            get
            {
                return _preventnegativeStock;
            }
            set
            {
                _preventnegativeStock = value;
            }
        }

        /// <summary>
        /// Last wrapper in the "Inventory" group. Its getter and setter go through
        /// ShowNegativeStockMessage.
        /// </summary>
        [LogException]
        [Category("Inventory")]
        [DisplayName("Show Negative Stock Message")]
        [Description("Display out of stock message.")]
        [Browsable(true)]
        public bool _ShowNegativeStockMessage
        {
            get
            {
                return ShowNegativeStockMessage;
            }
            set
            {
                ShowNegativeStockMessage = value;
            }
        }

        /// <summary>
        /// Backed by _shownegativestockMessage. It can be true while PreventNegativeStock is false,
        /// or the other way round, since each is set on its own.
        /// </summary>
        [LogException]
        static public bool ShowNegativeStockMessage
        {
            get
            {
                return _shownegativestockMessage;
            }
            set
            {
                _shownegativestockMessage = value;
            }
        }
    }
}
