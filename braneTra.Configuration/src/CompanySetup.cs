/*
 * Holds one company's setup details as static properties: name, contact, address, phone, tax
 * numbers, business and industry codes, and location. Every caller in the process reads and writes
 * the same single copy. Each property is a plain get/set over its own private static field, with
 * no validation, conversion or change notification. Until some code assigns them, strings and
 * objects are null and the integer IDs are zero, so readers must allow for those defaults.
 */
using PostSharp.Aspects;
using Gibraltar.Agent;  
using Gibraltar.Agent.PostSharp;  

namespace braneTra.Configuration
{
    /// <summary>
    /// Instances carry no state of their own, so creating one gives no separate copy of these
    /// values.
    /// </summary>
    public class CompanySetup
    {
        // Setup Variables
        static string _companyName;
        static string _contactName;
        static string _address;
        /// <summary>
        /// The four integer IDs and the four object-typed location fields below are stored
        /// independently. Setting CityID does not change City, or the reverse, so code that uses
        /// both must keep them matching itself.
        /// </summary>
        static int _cityID;
        static int _stateID;
        static int _zipCodeID;
        static int _countryID;
        static string _phone;
        static string _fax;
        static string _website;
        static string _email;
        static string _federalTaxID;
        static string _stateTaxID;
        static string _businessType;
        static string _upcCode;
        static string _industryID;

        /// <summary>
        /// Typed as object, so any value can be stored here and a reader must cast it back to
        /// whatever type the writer used.
        /// </summary>
        static object _zipCode;
        static object _country;
        static object _stateProvince;
        static object _city;

        /// <summary>
        /// There is no locking, so updating several properties is not one step and another thread
        /// may read a mix of old and new values.
        /// </summary>
        public static string CompanyName
        {
            get { return _companyName; }
            set { _companyName = value; }
        }

        public static string ContactName
        {
            get { return _contactName; }
            set { _contactName = value; }
        }

        public static string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        public static int CityID
        {
            get { return _cityID; }
            set { _cityID = value; }
        }

        public static int StateID
        {
            get { return _stateID; }
            set { _stateID = value; }
        }

        public static int ZipCodeID
        {
            get { return _zipCodeID; }
            set { _zipCodeID = value; }
        }

        public static int CountryID
        {
            get { return _countryID; }
            set { _countryID = value; }
        }

        public static string Phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        public static string Fax
        {
            get { return _fax; }
            set { _fax = value; }
        }

        public static string Website
        {
            get { return _website; }
            set { _website = value; }
        }

        public static string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        public static string FederalTaxID
        {
            get { return _federalTaxID; }
            set { _federalTaxID = value;  }
        }

        public static string StateTaxID
        {
            get { return _stateTaxID; }
            set { _stateTaxID = value; }
        }

        /// <summary>
        /// This property is backed by _businessType and by no other field.
        /// </summary>
        public static string BusinessType
        {
            get { return _businessType; }
            set { _businessType = value; }
        }

        public static string UPCCode
        {
            get { return _upcCode; }
            set { _upcCode = value; }
        }

        /// <summary>
        /// Unlike the location IDs, IndustryID is a string, so when unset it is null rather than
        /// zero.
        /// </summary>
        public static string IndustryID
        {
            get { return _industryID; }
            set { _industryID = value; }
        }

        public static object ZipCode
        {
            get { return _zipCode; }
            set { _zipCode = value; }
        }

        public static object Country
        {
            get { return _country; }
            set { _country = value; }
        }

        public static object StateProvince
        {
            get { return _stateProvince; }
            set { _stateProvince = value; }
        }

        /// <summary>
        /// Null until assigned, like the other object-typed properties.
        /// </summary>
        public static object City
        {
            get { return _city; }
            set { _city = value; }
        }

    }
}
