/*
 * Holds the company's sales and purchase preferences. It exposes them as editable properties of a
 * CompanyPreference object, while the rest of the program reads them as static settings. Each
 * underscore-prefixed instance property carries System.ComponentModel attributes that set its
 * category, display name, description and visibility for designers such as a property grid. Each
 * one forwards its get and set to a static counterpart. The static properties read and write
 * static backing fields, so one set of values is shared by the whole process. An edit made through
 * any instance is seen through every other instance and through the static members.
 */
using System.ComponentModel;
using PostSharp.Aspects;

namespace braneTra.Configuration
{
    public partial class CompanyPreference
    {
        #region Company Preferences Properties

        /// <summary>
        /// Browsable(true) keeps the property visible in a property grid, and the Sales category
        /// groups it apart from the Purchases entries that follow.
        /// </summary>
        [Category("Sales")]
        [DisplayName("Use Company Logo")]
        [Browsable(true)]
        [Description("Use company logo on printed invoices.")]
        public bool _UseCompanyLogo
        {
            // Reading goes through the static property, so the grid shows the shared value rather
            // than one stored on this object.
            get { return UseCompanyLogo; }
            // Example: setting this to true on one CompanyPreference makes UseCompanyLogo return
            // true everywhere, because the value is written to a static field.
            set { UseCompanyLogo = value; }
        }

        /// <summary>
        /// A static property can only reach static members, so _usecompanyLogo holds a single value
        /// for the whole process.
        /// </summary>
        public static bool UseCompanyLogo
        {
            get { return _usecompanyLogo; }
            set { _usecompanyLogo = value; }
        }

        [DisplayName("Default Invoice Type")]
        [Description("Default invoice type.")]
        [Category("Sales")]
        [Browsable(true)]
        public string _DefaultInvoiceType
        {
            get { return DefaultInvoiceType; }
            // The string is stored as given, with no trimming or validation here, so null or empty
            // values pass straight through to DefaultInvoiceType.
            set { DefaultInvoiceType = value; }
        }

        public static string DefaultInvoiceType
        {
            get { return _defaultInvoiceType; }
            set { _defaultInvoiceType = value; }
        }

        /// <summary>
        /// DisplayName is what the grid shows in place of the member name, while Description
        /// appears as the help text for the selected row.
        /// </summary>
        [Browsable(true)]
        [Description("Display serial number form on purchase transactions for inventory set to serialized.")]
        [Category("Purchases")]
        [DisplayName("Serial Purchase")]
        public bool _SerialPurchase
        {
            get { return SerialPurchase; }
            set { SerialPurchase = value; }
        }

        public static bool SerialPurchase
        {
            get { return _allowSerialPurchase; }
            // The static name differs from its field, _allowSerialPurchase, so searches for the
            // field will not match the property name.
            set { _allowSerialPurchase = value; }
        }

        [DisplayName("PO Vendor Inventory")]
        [Browsable(true)]
        [Description("Display only the inventory item for the selected vendor.")]
        [Category("Purchases")]
        public bool _POVendorInventory
        {
            get { return POVendorInventory; }
            set { POVendorInventory = value; }
        }

        public static bool POVendorInventory
        {
            get { return _allowPOVendorInventory; }
            set { _allowPOVendorInventory = value; }
        }

        [Browsable(true)]
        [Description("Track discounts in general ledger.")]
        [DisplayName("Track Discount Purchase")]
        [Category("Purchases")]
        public bool _TrackDiscountPurchase
        {
            // This accessor reads and writes _discountPurchase directly instead of going through
            // TrackDiscountPurchase. Both touch the same static field, so the two stay in step.
            get { return _discountPurchase; }
            set { _discountPurchase = value; }
        }

        /// <summary>
        /// Static entry point onto the same field that the grid edits through
        /// _TrackDiscountPurchase.
        /// </summary>
        public static bool TrackDiscountPurchase
        {
            get { return _discountPurchase; }
            set { _discountPurchase = value; }
        }

        [Category("Purchases")]
        [Description("Select new vendor when processing a purchase receipt to a bill.")]
        [DisplayName("Select Vendor Bill")]
        [Browsable(true)]
        public bool _SelectVendorBill
        {
            get { return SelectVendorBill; }
            set { SelectVendorBill = value; }
        }

        public static bool SelectVendorBill
        {
            get { return _selectVendorBill; }
            set { _selectVendorBill = value; }
        }

        [DisplayName("Automatically Create Bill")]
        [Description("Automatically create a bill after receiving a purchase receipt.")]
        [Category("Purchases")]
        [Browsable(true)]
        public bool _AutomaticallyCreateBill
        {
            get { return AutomaticallyCreateBill; }
            set { AutomaticallyCreateBill = value; }
        }

        public static bool AutomaticallyCreateBill
        {
            // The backing field is _createBill, so a change to it through either property affects
            // both.
            get { return _createBill; }
            set { _createBill = value; }
        }

        [Category("Purchases")]
        [Description("Automatically receive all items when processing a PO to a purchase receipt.")]
        [Browsable(true)]
        [DisplayName("Auto Receive Items")]
        public bool _AutoReceiveItems
        {
            get { return AutoReceiveItems; }
            set { AutoReceiveItems = value; }
        }

        public static bool AutoReceiveItems
        {
            get { return _autoReceiveItems; }
            set { _autoReceiveItems = value; }
        }

        [DisplayName("Update Inventory Info Purchasing")]
        [Description("Update inventory item fields on purchasing forms after an inventory update.")]
        [Category("Purchases")]
        [Browsable(true)]
        public bool _UpdateInventoryInfoPurchasing
        {
            get { return UpdateInventoryInfoPurchasing; }
            set { UpdateInventoryInfoPurchasing = value; }
        }

        public static bool UpdateInventoryInfoPurchasing
        {
            get { return _updateInventoryInfoPurchasing; }
            set { _updateInventoryInfoPurchasing = value; }
        }

        [Description("Check bills for duplicate invoice number.")]
        [Category("Purchases")]
        [Browsable(true)]
        [DisplayName("Check Bills For Duplicate Invoice")]
        public bool _CheckBillsForDuplicateInvoice
        {
            // Forwards to the static setting, so turning the check on here applies to every caller
            // that reads CheckBillsForDuplicateInvoice.
            get { return CheckBillsForDuplicateInvoice; }
            set { CheckBillsForDuplicateInvoice = value; }
        }

        public static bool CheckBillsForDuplicateInvoice
        {
            get { return _checkBillsForDuplicateInvoice; }
            set { _checkBillsForDuplicateInvoice = value; }
        }

        [DisplayName("Invoice No Filter")]
        [Description("Check bills for duplicate invoice number filter.")]
        [Category("Purchases")]
        [Browsable(true)]
        public string _InvoiceNoFilter
        {
            get { return InvoiceNoFilter; }
            // Like DefaultInvoiceType, the filter text is passed through unchanged to the shared
            // static field.
            set { InvoiceNoFilter = value; }
        }

        public static string InvoiceNoFilter
        {
            get { return _invoiceNoFilter; }
            set { _invoiceNoFilter = value; }
        }

        [DisplayName("AP Clearing")]
        [Browsable(true)]
        [Description("Enable AP clearing.")]
        [Category("Purchases")]
        public bool _APClearing
        {
            get { return APClearing; }
            set { APClearing = value; }
        }

        public static bool APClearing
        {
            // Reads the static _apClearing field, so the value is the same for every instance.
            get { return _apClearing; }
            set { _apClearing = value; }
        }

        /// <summary>
        /// Although the Description attribute mentions exchange rates, this member only stores a
        /// flag. Any effect on costing lies with the code that reads UseFixedCostPO.
        /// </summary>
        [Browsable(true)]
        [DisplayName("Use Fixed Cost PO")]
        [Description("Use fixed cost on purchase orders (Ignores exchange rate).")]
        [Category("Purchases")]
        public bool _UseFixedCostPO
        {
            get { return UseFixedCostPO; }
            set { UseFixedCostPO = value; }
        }

        public static bool UseFixedCostPO
        {
            get { return _useFixedCostPO; }
            set { _useFixedCostPO = value; }
        }

        [Description("Enable multiple terms and discount override.")]
        [Category("Purchases")]
        [Browsable(true)]
        [DisplayName("Enable Multiple Terms")]
        public bool _EnableMultipleTerms
        {
            get { return EnableMultipleTerms; }
            // Writing through the instance property replaces the shared static value, so the last
            // writer wins across all instances.
            set { EnableMultipleTerms = value; }
        }

        public static bool EnableMultipleTerms
        {
            get { return _enableMultipleTerms; }
            set { _enableMultipleTerms = value; }
        }

        [Description("Display vendor notes when adding a new PO/Bill.")]
        [Category("Purchases")]
        [DisplayName("Show Vendor Notes")]
        [Browsable(true)]
        public bool _ShowVendorNotes
        {
            get { return ShowVendorNotes; }
            set { ShowVendorNotes = value; }
        }

        public static bool ShowVendorNotes
        {
            // Returns the shared _showVendorNotes field. Its value is whatever was last assigned,
            // or false if nothing has set it, since that is a bool field's default.
            get { return _showVendorNotes; }
            set { _showVendorNotes = value; }
        }

        #endregion
    }
}
