/*
 * Reads each *.key file from an i21\i21key folder near the application's base directory, decrypts
 * it through AESencryption and parses the JSON into LicenseViewModel entries kept in
 * _licenseViewModelList. The constructor fills that list and picks the entry whose company id
 * matches Security.GetCompanyName. It copies that entry's limits, dates and modules into read-only
 * properties and derives day counts and expiry flags. The same encryptor also produces new license
 * keys, either as a string or as a temporary file with a download URL.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Linq.Expressions;

namespace braneTra.Common
{
    #region i21 License
    public class i21License
    {

        private int _intNumberOfUsers;
        private int _intNumberOfAdmin;
        private int _intNumberOfCompanies;
        private DateTime _dtmSupportExpiration;
        private DateTime _dtmLicenseExpiration;
        private List<string> _lstModules;
        private bool _ysnLicenseAvailable;
        private bool _ysnLicenseExpired;
        private bool _ysnSupportExpired;
        private int _intDayBeforeLicenseExpiration;
        private int _intDayBeforeSupportExpiration;
        private bool _ysnInvalid;
        private AESencryption AESEncryptor;
        private List<LicenseViewModel> _licenseViewModelList;

        /// <summary>
        /// A file that fails to decrypt or parse still gets an entry, marked invalid and named
        /// after the file, so a broken key can be told apart from a missing one; C01.key becomes
        /// company C01.
        /// </summary>
        private void LoadAll()
        {
            _licenseViewModelList = new List<LicenseViewModel>();

            // With a base directory of X:\site\bin\, GetParent drops the trailing separator to
            // give X:\site\bin, and .Parent gives X:\site, so keys are read from
            // X:\site\i21\i21key\. If that folder is missing, the list stays empty and no license
            // is found.
            var info = new DirectoryInfo(Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory).Parent.FullName + @"\i21\i21key\");
            if (!Directory.Exists(info.FullName))
            {
                return;
            }

            foreach (var file in info.GetFiles("*.key"))
            {

                try
                {
                    LicenseViewModel model = JsonConvert.DeserializeObject<LicenseViewModel>(GetLicenseInfo(file.FullName));
                    // Each parsed license gains System Manager and loses its first Customer Portal
                    // entry, if present. Find returns null when the entry is absent, and Remove
                    // then changes nothing.
                    model.lstModules.Add("System Manager");
                    model.lstModules.Remove(model.lstModules.Find(x => x == "Customer Portal"));

                    // Any Purchasing module adds Accounts Payable, and any Sales module below adds
                    // Accounts Receivable.
                    List<string> APFunctionality = model.lstModules.Where(x => x == "Purchasing").GroupBy(s => s)
                                                                       .SelectMany(grp => grp.Skip(0))
                                                                       .ToList();

                    List<string> ARFunctionality = model.lstModules.Where(x => x == "Sales").GroupBy(s => s)
                                                                       .SelectMany(grp => grp.Skip(0))
                                                                       .ToList();

                    if (APFunctionality.Count() > 0)
                    {
                        model.lstModules.Add("Accounts Payable");
                    }

                    if (ARFunctionality.Count() > 0)
                    {
                        model.lstModules.Add("Accounts Receivable");
                    }

                    _licenseViewModelList.Add(model);
                }
                catch (Exception)
                {
                    _licenseViewModelList.Add(new LicenseViewModel { strCompanyId = file.Name.Replace(".key", ""), ysnInvalid = true });
                }
            }
        }

        /// <summary>
        /// If no entry matches the company, every field keeps its default: no modules, zero counts,
        /// not available and not flagged as expired. A matched entry that was marked invalid still
        /// counts as available.
        /// </summary>
        public i21License()
        {

            AESEncryptor = new AESencryption();

            LoadAll();

            string company = Security.GetCompanyName();
            LicenseViewModel licenseobj = _licenseViewModelList.FirstOrDefault(x => x.strCompanyId == company);

            if (licenseobj != null)
            {
                _intNumberOfUsers = licenseobj.intNumberOfUsers;
                _intNumberOfAdmin = licenseobj.intNumberOfAdmin;
                _intNumberOfCompanies = licenseobj.intNumberOfCompanies;
                _dtmSupportExpiration = licenseobj.dtmSupportExpiration;
                _dtmLicenseExpiration = licenseobj.dtmLicenseExpiration;
                _lstModules = licenseobj.lstModules;
                _ysnLicenseAvailable = true;
                _ysnInvalid = licenseobj.ysnInvalid;

                // Both dates are cut to midnight, so the difference is in whole days: expiring
                // tomorrow gives 1 and expiring today gives 0. A value of 0 or less counts as
                // expired, so a license is already expired on its expiration date.
                TimeSpan timeLicense = ResetHours(licenseobj.dtmLicenseExpiration) - ResetHours(DateTime.Now);

                _intDayBeforeLicenseExpiration = Convert.ToInt32(Math.Floor(timeLicense.TotalDays));

                TimeSpan timeSupport = ResetHours(licenseobj.dtmSupportExpiration) - ResetHours(DateTime.Now);
                _intDayBeforeSupportExpiration = Convert.ToInt32(Math.Floor(timeSupport.TotalDays));

                _ysnLicenseExpired = _intDayBeforeLicenseExpiration > 0 ? false : true;
                _ysnSupportExpired = _intDayBeforeSupportExpiration > 0 ? false : true;
            }
        }

        public int intNumberOfUsers
        {
            get { return _intNumberOfUsers; }
        }

        public int intNumberOfAdmin
        {
            get { return _intNumberOfAdmin; }
        }

        public DateTime dtmSupportExpiration
        {
            get { return _dtmSupportExpiration; }
        }

        public DateTime dtmLicenseExpiration
        {
            get { return _dtmLicenseExpiration; }
        }

        public int intNumberOfCompanies
        {
            get { return _intNumberOfCompanies; }
        }

        public List<string> lstModules
        {
            get { return _lstModules; }
        }

        public bool ysnLicenseAvailable
        {
            get { return _ysnLicenseAvailable; }
        }

        public bool ysnLicenseExpired
        {
            get { return _ysnLicenseExpired; }
        }

        public bool ysnSupportExpired
        {
            get { return _ysnSupportExpired; }
        }

        public int intDaysBeforeLicenseExpiration
        {
            get { return _intDayBeforeLicenseExpiration; }
        }

        public int intDaysBeforeSupportExpiration
        {
            get { return _intDayBeforeSupportExpiration; }
        }

        public bool ysnInvalid
        {
            get { return _ysnInvalid; }
        }

        /// <summary>
        /// Checks the list loaded by the constructor, so it reflects the key files present at
        /// construction, invalid ones included.
        /// </summary>
        public bool IsLicensedAvailable(string companyId)
        {
            if (_licenseViewModelList.FirstOrDefault(x => x.strCompanyId == companyId) !=  null)
                return true;

            return false;
        }

        /// <summary>
        /// Keeps the date and Kind but zeroes the time of day.
        /// </summary>
        public DateTime ResetHours(DateTime dateTime)
        {
            DateTime tempDt = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0, 0, dateTime.Kind);

            return tempDt;
        }

        /// <summary>
        /// Returns the encrypted text only; unlike GenerateLicense, no file path is involved.
        /// </summary>
        public string GenerateLicenseKey(string licenseJSON)
        {

            string unEncrypted = licenseJSON;
            string licenceKeyEncrpyted = AESEncryptor.EncryptTextRandomIV(unEncrypted);

            return licenceKeyEncrpyted;
        }

        /// <summary>
        /// Writes the encrypted key to companyId.key under the site root's temp, today and current
        /// subfolders named by TempDirectory. It builds a URL to the same place by keeping the
        /// request URL up to its first "api". Needs a live HttpContext, and a request URL without
        /// "api" makes Substring throw.
        /// </summary>
        public Tuple<string, string> GenerateLicense(string companyId, string licenseJSON)
        {
            string path = HostingEnvironment.MapPath(@"~");
            string filename = companyId + ".key";
            var url = "";
            TempDirectory tmpDir = new TempDirectory();

            url = HttpContext.Current.Request.Url.AbsoluteUri.Substring(0, HttpContext.Current.Request.Url.AbsoluteUri.IndexOf("api")) + @"\" + tmpDir.TempDirectoryName + @"\" + tmpDir.TodayDirectoryName + @"\" + tmpDir.CurrentDirectoryName + @"\" + filename;
            path += @"\" + tmpDir.TempDirectoryName + @"\" + tmpDir.TodayDirectoryName + @"\" + tmpDir.CurrentDirectoryName + @"\" + filename;
            string stringKey = AESEncryptor.StringEncryptFileAndWriteRandomIV(licenseJSON, path);


            return new Tuple<string, string>(stringKey,url);
        }

        /// <summary>
        /// Decrypts the key file into the JSON text that LoadAll deserializes.
        /// </summary>
        public string GetLicenseInfo(string keyFilePath)
        {
            string licenseKeyDescrpyted = AESEncryptor.DecryptFileAndReadRandomIV(keyFilePath);

            return licenseKeyDescrpyted;
        }
    }
    #endregion

}
