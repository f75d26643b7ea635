/*
 * Holds one license's details: customer, company, allowed counts of users, admins and companies,
 * support and license expiry dates, a description, module names, and an invalid flag.
 */
using System;
using System.Collections.Generic;

namespace braneTra.Common
{
    public class LicenseViewModel
    {
        public int intLicenseId { get; set; }
        public string strUniqueId { get; set; }
        public int intEntityCustomerId { get; set; }
        public string strCustomer { get; set; }
        public string strCompanyId { get; set; }
        public int intNumberOfUsers { get; set; }
        public int intNumberOfAdmin { get; set; }
        public DateTime dtmSupportExpiration { get; set; }
        public string strDescription { get; set; }
        public DateTime dtmLicenseExpiration { get; set; }
        public int intNumberOfCompanies { get; set; }
        public List<string> lstModules { get; set; }
        public bool ysnInvalid { get; set; }
    }
}
