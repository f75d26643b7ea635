/*
 * Exposes the add-on settings of CompanyPreference to a property-grid style editor as pairs of
 * properties: an instance property carrying Browsable, DisplayName and Category attributes, and a
 * static property that holds the value. Each instance property only forwards its get and set to
 * its static partner. An editor bound to any CompanyPreference object therefore reads and writes
 * one value shared across the application domain, and other code can read a setting without any
 * instance. Because the state is static, two instances never hold different values, and a change
 * made through one shows through every other at once.
 */
using System.ComponentModel;
namespace braneTra.Configuration
{
    public partial class CompanyPreference
    {
        #region " Public Properties "
        /// <summary>
        /// Browsable(true) and Category("Addons") group these wrappers under one heading in a
        /// designer that honours System.ComponentModel attributes, and DisplayName replaces the
        /// underscored member name there; the order in which the attributes are listed has no
        /// effect.
        /// </summary>
        [DisplayName("Mercury Merchant Number"),Browsable(true), Category("Addons")]
        public string _MercuryMerchantNumber
        {
            // Reads the static value rather than per-object state, so two CompanyPreference
            // objects shown in two editors display the same text.
            get { return MercuryMerchantNumber; }
            // Writes straight through to the static setting with no validation or change
            // notification, so an empty or null string is stored exactly as given.
            set { MercuryMerchantNumber = value; }
        }
        /// <summary>
        /// Static store behind the wrapper above; code that has no CompanyPreference instance can
        /// read or assign the setting here directly.
        /// </summary>
        public static string MercuryMerchantNumber
        {
            get { return _mercuryMerchantNumber; }
            set { _mercuryMerchantNumber = value; }
        }
        /// <summary>
        /// The four TCP string settings that follow are independent values, and nothing here checks
        /// that they are filled in together.
        /// </summary>
        [Browsable(true), DisplayName("TCP Database"), Category("Addons")]
        public string _TCPDatabase
        {
            get { return TCPDatabase; }
            set { TCPDatabase = value; }
        }
        public static string TCPDatabase
        {
            get { return _tcpDatabase; }
            set { _tcpDatabase = value; }
        }
        [Browsable(true), DisplayName("TCP Password"), Category("Addons")]
        public string _TCPPassword
        {
            get { return TCPPassword; }
            set { TCPPassword = value; }
        }
        public static string TCPPassword
        {
            get { return _tcpPassword; }
            set { _tcpPassword = value; }
        }
        [Browsable(true), DisplayName("TCP Server Name"), Category("Addons")]
        public string _TCPServerName
        {
            get { return TCPServerName; }
            set { TCPServerName = value; }
        }
        public static string TCPServerName
        {
            get { return _tcpServerName; }
            set { _tcpServerName = value; }
        }
        [DisplayName("TCP User Name"), Category("Addons"), Browsable(true)]
        public string _TCPUserName
        {
            get { return TCPUserName; }
            set { TCPUserName = value; }
        }
        public static string TCPUserName
        {
            get { return _tcpUserName; }
            set { _tcpUserName = value; }
        }
        /// <summary>
        /// The bool settings follow the same forwarding pattern, and a property grid offers them as
        /// a True/False choice.
        /// </summary>
        [Browsable(true), DisplayName("Delete AbleCommerce Orders"), Category("Addons")]
        public bool _DeleteAbleCommerceOrders
        {
            get { return DeleteAbleCommerceOrders; }
            set { DeleteAbleCommerceOrders = value; }
        }
        public static bool DeleteAbleCommerceOrders
        {
            get { return _deleteACOrders; }
            set { _deleteACOrders = value; }
        }
        [Category("Addons"), DisplayName("DHL Calculate Weight"), Browsable(true)]
        public bool _DHLCalculateWeight
        {
            get { return DHLCalculateWeight; }
            set { DHLCalculateWeight = value; }
        }
        public static bool DHLCalculateWeight
        {
            get { return _dhlCalculateWeight; }
            set { _dhlCalculateWeight = value; }
        }
        [DisplayName("Enable Tokenization"), Browsable(true), Category("Addons")]
        public bool _EnableTokenization
        {
            get { return EnableTokenization; }
            set { EnableTokenization = value; }
        }
        /// <summary>
        /// For example, setting _EnableTokenization to true on one instance makes
        /// EnableTokenization, and _EnableTokenization read from any other instance, return true.
        /// </summary>
        public static bool EnableTokenization
        {
            get { return _enableTokenization; }
            set { _enableTokenization = value; }
        }
        [Browsable(true), DisplayName("FedEx Calculate Weight"), Category("Addons")]
        public bool _FedExCalculateWeight
        {
            get { return FedExCalculateWeight; }
            set { FedExCalculateWeight = value; }
        }
        public static bool FedExCalculateWeight
        {
            get { return _fedexCalculateWeight; }
            set { _fedexCalculateWeight = value; }
        }
        [Browsable(true), DisplayName("ShipRush DHL Override"), Category("Addons")]
        public bool _ShipRushDHLOverride
        {
            get { return ShipRushDHLOverride; }
            set { ShipRushDHLOverride = value; }
        }
        public static bool ShipRushDHLOverride
        {
            get { return _shiprushDHLOverride; }
            set { _shiprushDHLOverride = value; }
        }
        [Browsable(true), Category("Addons"), DisplayName("ShipRush FedEx Override")]
        public bool _ShipRushFedExOverride
        {
            get { return ShipRushFedExOverride; }
            set { ShipRushFedExOverride = value; }
        }
        public static bool ShipRushFedExOverride
        {
            get { return _shiprushfedexOverride; }
            set { _shiprushfedexOverride = value; }
        }
        [Browsable(true), Category("Addons"), DisplayName("ShipRush UPS Override")]
        public bool _ShipRushUPSOverride
        {
            get { return ShipRushUPSOverride; }
            set { ShipRushUPSOverride = value; }
        }
        public static bool ShipRushUPSOverride
        {
            get { return _shiprushupsOverride; }
            set { _shiprushupsOverride = value; }
        }
        [Category("Addons"), DisplayName("Ship Rush USPS Override"), Browsable(true)]
        public bool _ShipRushUSPSOverride
        {
            get { return ShipRushUSPSOverride; }
            set { ShipRushUSPSOverride = value; }
        }
        public static bool ShipRushUSPSOverride
        {
            get { return _shiprushuspsOverride; }
            set { _shiprushuspsOverride = value; }
        }
        [DisplayName("UPS Calculate Weight"), Browsable(true), Category("Addons")]
        public bool _UPSCalculateWeight
        {
            get { return UPSCalculateWeight; }
            set { UPSCalculateWeight = value; }
        }
        public static bool UPSCalculateWeight
        {
            get { return _upscalculateWeight; }
            set { _upscalculateWeight = value; }
        }
        [Browsable(true), Category("Addons"), DisplayName("USPS Calculate Weight")]
        public bool _USPSCalculateWeight
        {
            get { return USPSCalculateWeight; }
            set { USPSCalculateWeight = value; }
        }
        /// <summary>
        /// Last of the add-on settings; like the rest, it keeps one shared value for the whole
        /// application domain rather than one per object.
        /// </summary>
        public static bool USPSCalculateWeight
        {
            get { return _uspscalculateWeight; }
            set { _uspscalculateWeight = value; }
        }

        /// <summary>
        /// Hidden from the editor so users cannot alter the concurrency stamp by hand. Like the
        /// add-on settings, it forwards to the static ConcurrencyID (in another part of the
        /// class), so every instance shares one value.
        /// </summary>
        [Browsable(false), DisplayName("Concurrency ID"), Category("Miscellaneous")]
        public int _ConcurrencyID
        {
            // Browsable(false) hides this only from the editor; code can still assign through the
            // wrapper, and doing so changes the shared static value for every instance.
            get { return ConcurrencyID; }
            set { ConcurrencyID = value; }
        }
        #endregion
    }
}
