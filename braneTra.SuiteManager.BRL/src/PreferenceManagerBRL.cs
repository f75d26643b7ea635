/*
 * Manages menu preference rows for a suite screen and turns stored preference rows into typed
 * settings. The instance part builds on SuiteBRLManagerBase: Load fetches rows through
 * ContextManager.BaseQuery, new rows get defaults as they are added, and two methods fetch
 * security permission lists. The static part reads company and user preference rows, each holding
 * a field name, a column type name and a text value. Two GetObjectFromPreference overloads turn
 * each row into a typed value, or a default chosen by name prefix, and the results go into the
 * shared static CompanyPreference, UserPreference and CompanySetup holders. Those holders are
 * shared state, so each Setup call overwrites whatever an earlier call stored there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using braneTra.Model;
using IdeaBlade.Linq;
using IdeaBlade.EntityModel;
using braneTra.Common;

#region Special case
using braneTra.Configuration;
#endregion

namespace braneTra.SuiteManager.BRL
{
    public class PreferenceManagerBRL : SuiteBRLManagerBase<tblSMMenuPreference>
    {
        /// <summary>
        /// Sorts by intSort ascending, the same column EntityChanging numbers for new rows so they
        /// land at the end. The other two base arguments are passed through as they stand.
        /// </summary>
        public PreferenceManagerBRL()
            : base(new SortSelector("intSort", ListSortDirection.Ascending), false, 25)
        {
            // DefaultValue acts as a template: its intParentID is copied into each row added
            // later. A caller sets it before adding rows to place them under one parent.
            DefaultValue = new tblSMMenuPreference();
        }

        private IEnumerable<tblSMMenuPreference> _preferenceObjects;
        /// <summary>
        /// Holds a caller-supplied set of menu preference rows; nothing in this class fills or
        /// reads it.
        /// </summary>
        public IEnumerable<tblSMMenuPreference> PreferenceObjects
        {
            get { return _preferenceObjects; }
            set { _preferenceObjects = value; }
        }

        public override void Load(int primaryKey)
        {
            
        }

        /// <summary>
        /// Runs for every entity change the base reports. The base handler runs first, then only
        /// Add actions receive the defaults below.
        /// </summary>
        protected override void BRLCore_EntityChanging(object sender, IdeaBlade.EntityModel.EntityChangingEventArgs e)
        {
            base.BRLCore_EntityChanging(sender, e);

            // New rows take their parent from DefaultValue and go to the end of the sort order.
            // With the highest intSort in EntityResult at 7, the new row gets 8. The fallback 0
            // given to Methods.IsNull is used when the max comes back null, giving 1. The string
            // fields start empty rather than null, and the description is shown by default.
            if (e.Action == IdeaBlade.EntityModel.EntityAction.Add)
            {
                (e.Entity as tblSMMenuPreference).intParentID = DefaultValue.intParentID;
                (e.Entity as tblSMMenuPreference).intSort = (int)Methods.IsNull(EntityResult.Max(p => p.intSort), 0) + 1;
                (e.Entity as tblSMMenuPreference).strAssembly = "";
                (e.Entity as tblSMMenuPreference).strDescription = "";
                (e.Entity as tblSMMenuPreference).strPreferenceName = "";
                (e.Entity as tblSMMenuPreference).ysnShowDescription = true;
            }
        }

        public override void Load()
        {
            // Hands the context manager's BaseQuery to the base Load with no extra filter added
            // here.
            var query = ContextManager.BaseQuery;
            base.Load(query);
        }

        public IEnumerable<tblSMSecurityUserControl> GetUserControlPermissions()
        {
            // Include eager-loads each user control's control list and that list's form list in
            // the same query, so callers can follow both navigation steps without further fetches.
            // ToList runs the query at once rather than deferring it.
            return ContextManager.GetCustomQuery<tblSMSecurityUserControl>()
                .Include(p => p.tblSMSecurityControlList.tblSMSecurityFormList).ToList();
        }

        public IEnumerable<tblSMSecurityUserForm> GetUserFormPermissions()
        {
            // Runs at once through ToList. Unlike the control permissions, no related rows are
            // included.
            return ContextManager.GetCustomQuery<tblSMSecurityUserForm>().ToList();
        }

        #region Static Methods

        /// <summary>
        /// Takes the first row whose strFieldName matches exactly, case-sensitively, and converts
        /// its strFieldValue according to strFieldType. Callers unbox the result with a cast, so
        /// the boxed type must match: int gives int, numeric gives decimal, bit gives bool and
        /// nvarchar gives string. For example, an (int) cast on a boxed decimal throws
        /// InvalidCastException.
        /// </summary>
        public static object GetObjectFromPreference(IEnumerable<tblSMPreferencesCompany> preference,
            string fieldName)
        {
            var pref = preference.FirstOrDefault(p => p.strFieldName == fieldName);
            if (pref == null)
            {
                // With no matching row, the default comes from the first three characters of the
                // name: intTermID gives 0 and ysnAuditTrail gives false. In that case fieldName
                // must be at least three characters long or Substring throws. The dbl and cur
                // defaults are decimal 0m so the callers' (decimal) casts succeed.
                switch (fieldName.Substring(0, 3))
                {
                    case "int":
                        return 0;
                    case "str":
                        return "";
                    case "ysn":
                    case "bln":
                        return false;
                    case "dbl":
                    case "cur":
                        return 0m;
                }
            }
            // For bit, an empty value counts as "0" and gives false. Any other text, such as "1",
            // gives true.
            switch (pref.strFieldType)
            {
                case "bit": return Methods.IsNullOrEmpty(pref.strFieldValue, "0") != "0";
                // An empty datetime value falls back to today's date written in the current
                // culture's short pattern, which DateTime.Parse reads back in that same culture. A
                // non-empty value must also parse in that culture or FormatException is thrown.
                case "datetime": return DateTime.Parse(Methods.IsNullOrEmpty(pref.strFieldValue, DateTime.Today.ToShortDateString()));
                case "int": return int.Parse(Methods.IsNullOrEmpty(pref.strFieldValue, "0"));
            }

            // Prefix matches cover sized types: numeric(18,6) becomes a decimal and nvarchar(50)
            // becomes a string. Any other type name returns null. Unboxing null into bool, int or
            // decimal in the Setup methods throws NullReferenceException, while a (string) cast
            // simply yields null.
            if (pref.strFieldType.StartsWith("numeric")) return decimal.Parse(Methods.IsNullOrEmpty(pref.strFieldValue, "0"));
            if (pref.strFieldType.StartsWith("nvarchar")) return Methods.IsNullOrEmpty(pref.strFieldValue, "");

            return null;
        }

        /// <summary>
        /// User-row counterpart, chosen by overload resolution on the element type and converting
        /// values by the same rules. Its defaults differ: intDisableBackColor gives -1 instead of
        /// 0, and dtm names give today's date so the (DateTime) cast in SetupUserPreference
        /// succeeds.
        /// </summary>
        private static object GetObjectFromPreference(IEnumerable<tblSMPreferencesUser> preference,
            string fieldName)
        {
            var pref = preference.FirstOrDefault(p => p.strFieldName == fieldName);
            if (pref == null)
            {
                switch (fieldName.Substring(0, 3))
                {
                    case "int":
                        if (fieldName == "intDisableBackColor")
                            return -1;
                        return 0;
                    case "str":
                        return "";
                    case "ysn":
                    case "bln":
                        return false;
                    case "dbl":
                    case "cur":
                        return 0m;
                    case "dtm":
                        return DateTime.Today;
                }
            }
            // Converts each type case for case like the company overload, so a value stored in
            // either table reads back the same.
            switch (pref.strFieldType)
            {
                case "bit": return Methods.IsNullOrEmpty(pref.strFieldValue, "0") != "0";
                case "datetime": return DateTime.Parse(Methods.IsNullOrEmpty(pref.strFieldValue, DateTime.Today.ToShortDateString()));
                case "int": return int.Parse(Methods.IsNullOrEmpty(pref.strFieldValue, "0"));
            }

            if (pref.strFieldType.StartsWith("numeric")) return decimal.Parse(Methods.IsNullOrEmpty(pref.strFieldValue, "0"));
            if (pref.strFieldType.StartsWith("nvarchar")) return Methods.IsNullOrEmpty(pref.strFieldValue, "");

            return null;
        }

        /// <summary>
        /// Fills the static CompanyPreference from company rows with one lookup per setting, each a
        /// linear FirstOrDefault scan. Two settings are fixed rather than read: DefaultWarehouseID
        /// is 1 and CompanyLogo is cleared to null. Each cast expects the row's type to agree with
        /// the name prefix. A row that converts to another type stops the setup midway, with the
        /// earlier settings already replaced.
        /// </summary>
        public static void SetupCompanyPreference(IEnumerable<tblSMPreferencesCompany> preference)
        {
            CompanyPreference.DefaultTerms = (int)GetObjectFromPreference(preference, "intTermID");
            CompanyPreference.DefaultCurrency = (int)GetObjectFromPreference(preference, "intCurrencyID");
            CompanyPreference.DeleteTransactionAfterConversion = (bool)GetObjectFromPreference(preference, "ysnDeleteConvert");
            CompanyPreference.UseExchangeRate = (bool)GetObjectFromPreference(preference, "ysnUseCurrentExchangeRate");
            CompanyPreference.PostUnpostMessage = (bool)GetObjectFromPreference(preference, "ysnPostedUnpostedMessage");
            CompanyPreference.CheckCreditCardOnPost = (bool)GetObjectFromPreference(preference, "ysnCheckCCOnPost");
            CompanyPreference.CheckBlankAccountDefault = (bool)GetObjectFromPreference(preference, "ysnCheckBlankAcctDef");
            CompanyPreference.ForceCheckNumberPrinting = (bool)GetObjectFromPreference(preference, "ysnForceCheckNumberPrinting");
            CompanyPreference.DefaultCountry = (string)GetObjectFromPreference(preference, "strDefaultCountry");
            CompanyPreference.EnableAuditTrail = (bool)GetObjectFromPreference(preference, "ysnAuditTrail");
            // Decimal place counts are unboxed as int, so these rows must be typed int rather than
            // numeric or the cast fails.
            CompanyPreference.SalesPriceDecimalPlaces = (int)GetObjectFromPreference(preference, "intSalesDecimalPlace");
            CompanyPreference.PurchaseCostDecimalPlaces = (int)GetObjectFromPreference(preference, "intPurchasingDecimalPlace");
            CompanyPreference.TotalDecimalPlaces = (int)GetObjectFromPreference(preference, "intDecimal");
            CompanyPreference.DefaultWarehouseID = 1;
            CompanyPreference.DefaultItemClassCode = (string)GetObjectFromPreference(preference, "strItemClass");
            CompanyPreference.DefaultItemType = (string)GetObjectFromPreference(preference, "strItemType");
            CompanyPreference.DefaultItemClassification = (string)GetObjectFromPreference(preference, "strClassification");
            // dbl settings need numeric-typed rows, since only those produce the decimal the cast
            // expects. A missing row gives 0m.
            CompanyPreference.DefaultMinimumProfitMargin = (decimal)GetObjectFromPreference(preference, "dblMinimumProfitMargin");
            CompanyPreference.PreventNegativeStock = (bool)GetObjectFromPreference(preference, "ysnPreventNegativeStock");
            CompanyPreference.ShowNegativeStockMessage = (bool)GetObjectFromPreference(preference, "ysnShowNegativeStockMessage");
            CompanyPreference.ShowZeroAvailableWarning = (bool)GetObjectFromPreference(preference, "ysnShowZeroAvailableWarning");
            CompanyPreference.AmountOfSales = (decimal)GetObjectFromPreference(preference, "dblAmountOfSale");
            CompanyPreference.PointsPerSales = (decimal)GetObjectFromPreference(preference, "dblPointsPerSale");
            CompanyPreference.DefaultARQuantity = (decimal)GetObjectFromPreference(preference, "dblQtyDefaultAR");
            CompanyPreference.DaysPastDue = (decimal)GetObjectFromPreference(preference, "dblDaysPastDue");
            CompanyPreference.UsePONumberDate = (bool)GetObjectFromPreference(preference, "ysnPONumberDate");
            CompanyPreference.UpdateInventoryInfoSales = (bool)GetObjectFromPreference(preference, "ysnUpdateInventoryInfoSale");
            CompanyPreference.DiscountOrder = (bool)GetObjectFromPreference(preference, "ysnDiscountOrder");
            CompanyPreference.CheckDuplicatePONumber = (bool)GetObjectFromPreference(preference, "ysnCheckPO");
            CompanyPreference.CreditLimitMessage = (bool)GetObjectFromPreference(preference, "ysnCreditLimitMessage");
            CompanyPreference.EnableBackOrders = (bool)GetObjectFromPreference(preference, "ysnEnableBackOrder");
            CompanyPreference.UseOrderNumber = (bool)GetObjectFromPreference(preference, "ysnUseOrderNumber");
            CompanyPreference.ShowCustomerNotes = (bool)GetObjectFromPreference(preference, "ysnShowCustNote");
            CompanyPreference.ShowCustomerNotesOnExistingOrder = (bool)GetObjectFromPreference(preference, "ysnShowCustNotesExisting");
            CompanyPreference.DisplayInventoryPriceWarning = (bool)GetObjectFromPreference(preference, "ysnInventoryPriceWarning");
            CompanyPreference.InventoryPriceWarningMessage = (string)GetObjectFromPreference(preference, "strInventoryPriceWarning");
            CompanyPreference.EnableAllocated = (bool)GetObjectFromPreference(preference, "ysnEnableAllocated");
            CompanyPreference.AutoCreateAndBuildAssembly = (bool)GetObjectFromPreference(preference, "ysnAutoBuild");
            CompanyPreference.AutoPostingInvoices = (bool)GetObjectFromPreference(preference, "ysnAutoPostingInvoice");
            CompanyPreference.ProcessZeroShipped = (bool)GetObjectFromPreference(preference, "ysnProcessZeroShipped");
            CompanyPreference.EnterSerialNumber = (bool)GetObjectFromPreference(preference, "ysnEnterSerialNumber");
            CompanyPreference.TrackCOGSForNonInventory = (bool)GetObjectFromPreference(preference, "ysnNonInventoryTrackCostOfGoodsSold");
            CompanyPreference.PreventNegativeAllocation = (bool)GetObjectFromPreference(preference, "ysnPreventNegativeAllocation");
            CompanyPreference.CalculateBestPrice = (bool)GetObjectFromPreference(preference, "ysnShowBestPrice");
            CompanyPreference.AllowZeroGL = (bool)GetObjectFromPreference(preference, "ysnAllowZeroGL");
            CompanyPreference.CompanyLogo = null;
            CompanyPreference.UseCompanyLogo = (bool)GetObjectFromPreference(preference, "ysnCompanyLogo");
            CompanyPreference.DefaultInvoiceType = (string)GetObjectFromPreference(preference, "strDefaultInvoiceType");
            CompanyPreference.SerialPurchase = (bool)GetObjectFromPreference(preference, "ysnSerialPurchase");
            CompanyPreference.POVendorInventory = (bool)GetObjectFromPreference(preference, "ysnPOVendorInventory");
            CompanyPreference.TrackDiscountPurchase = (bool)GetObjectFromPreference(preference, "ysnDiscountPurchase");
            CompanyPreference.SelectVendorBill = (bool)GetObjectFromPreference(preference, "ysnSelectVendorBill");
            CompanyPreference.AutomaticallyCreateBill = (bool)GetObjectFromPreference(preference, "ysnCreateBill");
            CompanyPreference.AutoReceiveItems = (bool)GetObjectFromPreference(preference, "ysnAutoReceiveItem");
            CompanyPreference.UpdateInventoryInfoPurchasing = (bool)GetObjectFromPreference(preference, "ysnUpdateInventoryInfoPurchasing");
            CompanyPreference.CheckBillsForDuplicateInvoice = (bool)GetObjectFromPreference(preference, "ysnCheckBillsForDuplicateInvoice");
            CompanyPreference.InvoiceNoFilter = (string)GetObjectFromPreference(preference, "strInvoiceNoFilter");
            CompanyPreference.APClearing = (bool)GetObjectFromPreference(preference, "ysnAPClearing");
            CompanyPreference.UseFixedCostPO = (bool)GetObjectFromPreference(preference, "ysnUseFixedCostPO");
            CompanyPreference.EnableMultipleTerms = (bool)GetObjectFromPreference(preference, "ysnEnableMultipleTerm");
            CompanyPreference.ShowVendorNotes = (bool)GetObjectFromPreference(preference, "ysnShowVendorNote");
            CompanyPreference.ShowVendorNotesExisting = (bool)GetObjectFromPreference(preference, "ysnShowVendorNotesExisting");
            CompanyPreference.DefaultReference = (string)GetObjectFromPreference(preference, "strDefaultReference");
            CompanyPreference.DefaultOrderNumber = (string)GetObjectFromPreference(preference, "strDefaultOrderNumber");
            CompanyPreference.DefaultOrderBy = (string)GetObjectFromPreference(preference, "strDefaultOrderBy");
            // The stored int is unboxed first and then converted to the StartOfWeek enum. A
            // missing row gives 0, the enum's zero value. Numbers outside the defined members
            // still convert without error.
            CompanyPreference.StartOfWeek = (StartOfWeek)(int)GetObjectFromPreference(preference, "intFirstDayWeek");
        }

        /// <summary>
        /// Fills the static UserPreference from user rows in the same way. DefaultStartMenuTab and
        /// BackgroundCustomImage are reset to empty and null rather than read.
        /// </summary>
        public static void SetupUserPreference(IEnumerable<tblSMPreferencesUser> preference)
        {
            // With no dtmBusinessDate row the date defaults to today. A row typed datetime with an
            // empty value also gives today.
            UserPreference.BusinessDate = (DateTime)GetObjectFromPreference(preference, "dtmBusinessDate");
            UserPreference.AllowBusinessDate = (bool)GetObjectFromPreference(preference, "ysnAllowBusinessDate");
            UserPreference.UpdateBusinessDate = (bool)GetObjectFromPreference(preference, "ysnUpdateBusinessDate");
            UserPreference.KeepWorkflowsVisible = (bool)GetObjectFromPreference(preference, "ysnKeepWorkflowsVisible");
            UserPreference.DefaultStartMenuTab = "";
            UserPreference.KeepFindForm = (bool)GetObjectFromPreference(preference, "ysnKeepFindForm");
            UserPreference.AutoSaveRecord = (bool)GetObjectFromPreference(preference, "ysnAutoSaveRecord");
            UserPreference.NewCustomer = (bool)GetObjectFromPreference(preference, "ysnNewCustomer");
            UserPreference.UseReorderPoint = (bool)GetObjectFromPreference(preference, "ysnUseReorderPoint");
            UserPreference.ShowCompanyNavigator = (bool)GetObjectFromPreference(preference, "ysnShowCompanyNavigator");
            UserPreference.ShowDashboardOnStartup = (bool)GetObjectFromPreference(preference, "ysnShowDashboardOnStartup");
            UserPreference.ShowAlarmsStartup = (bool)GetObjectFromPreference(preference, "ysnShowAlarmsStartup");
            UserPreference.ReminderList = (bool)GetObjectFromPreference(preference, "ysnReminderList");
            UserPreference.TaskbarMsg = (bool)GetObjectFromPreference(preference, "ysnTaskbarMsg");
            UserPreference.AlternateRowColor = (int)GetObjectFromPreference(preference, "intEvenRowColor");
            // A missing row yields -1 here, unlike the other colour settings, which default to 0.
            UserPreference.DisableBackColor = (int)GetObjectFromPreference(preference, "intDisableBackColor");
            UserPreference.DisableFontColor = (int)GetObjectFromPreference(preference, "intDisableFontColor");
            UserPreference.MultiCurrencyColor = (int)GetObjectFromPreference(preference, "intMultiCurrencyColor");
            UserPreference.SaveGridLayout = (bool)GetObjectFromPreference(preference, "ysnSaveGridLayout");
            UserPreference.SaveSizeLocation = (bool)GetObjectFromPreference(preference, "ysnSizeandLocation");
            UserPreference.ControlAutoFill = (bool)GetObjectFromPreference(preference, "ysnControlAutoFill");
            UserPreference.CustomerDefaultTab = (string)GetObjectFromPreference(preference, "strCustomerDefaultTab");
            UserPreference.JobDefaultTab = (string)GetObjectFromPreference(preference, "strJobDefaultTab");
            UserPreference.BypassHypen = (bool)GetObjectFromPreference(preference, "ysnBypassHypen");
            UserPreference.DefaultMatchCol = (string)GetObjectFromPreference(preference, "strFindFilter");
            UserPreference.EnableBackground = (bool)GetObjectFromPreference(preference, "ysnBackground");
            UserPreference.DesktopBackground = (string)GetObjectFromPreference(preference, "strBackground");
            UserPreference.DesktopBackgroundCustom = (string)GetObjectFromPreference(preference, "strBackgroundCustom");
            UserPreference.BackgroundCustomImage = null;
            // A missing or empty theme falls back to "braneTra Blue".
            UserPreference.SystemTheme = string.IsNullOrEmpty((string)GetObjectFromPreference(preference, "strTheme")) ? "braneTra Blue" : (string)GetObjectFromPreference(preference, "strTheme");
            UserPreference.PrintCompanyHeader = (bool)GetObjectFromPreference(preference, "ysnPrintCompanyHeader");
            UserPreference.PrintBackground = (bool)GetObjectFromPreference(preference, "ysnPrintBackground");
            UserPreference.PrintChargeCard = (bool)GetObjectFromPreference(preference, "ysnPrintChargeCard");
            UserPreference.AutoClose = (bool)GetObjectFromPreference(preference, "ysnAutoClose");
            UserPreference.PrintTransactionSort = (string)GetObjectFromPreference(preference, "strPrintTransactionSort");
            UserPreference.POSReport = (string)GetObjectFromPreference(preference, "strPOSReport");
            UserPreference.CheckOverflowOnEntireSheet = (bool)GetObjectFromPreference(preference, "ysnCheckOverflowOnEntireSheet");
            UserPreference.PreprintCheckPaper = (bool)GetObjectFromPreference(preference, "ysnPrePrintCP");
            UserPreference.PlainCheckPaper = (bool)GetObjectFromPreference(preference, "ysnPlainCP");
            UserPreference.AlarmServices = (bool)GetObjectFromPreference(preference, "ysnAlarmService");
            UserPreference.ShowStartTime = (bool)GetObjectFromPreference(preference, "ysnShowAlarmsStartup");
            UserPreference.ShowTimeasClock = (bool)GetObjectFromPreference(preference, "ysnShowTimeasClock");
            UserPreference.SMTPFromEmail = (string)GetObjectFromPreference(preference, "strSMTPFromEmail");
            UserPreference.SMTPFromName = (string)GetObjectFromPreference(preference, "strSMTPFromName");
            UserPreference.SMTPReplyToEmail = (string)GetObjectFromPreference(preference, "strSMTPReplyToEmail");
            UserPreference.SMTPReplyToName = (string)GetObjectFromPreference(preference, "strSMTPReplyToName");
            UserPreference.SMTPServer = (string)GetObjectFromPreference(preference, "strSMTPServer");
            UserPreference.POP3Account = (string)GetObjectFromPreference(preference, "strPOP3Account");
            UserPreference.POP3Password = (string)GetObjectFromPreference(preference, "strPOP3Password");
            UserPreference.POP3Server = (string)GetObjectFromPreference(preference, "strPOP3Server");
            // The port is unboxed as int, so its row must be typed int. A missing row gives 0.
            UserPreference.MailServerPort = (int)GetObjectFromPreference(preference, "intMailServerPort");
            UserPreference.SMTPAuthentication = (bool)GetObjectFromPreference(preference, "ysnSMTPAuthentication");
            UserPreference.UseSMTPSSL = (bool)GetObjectFromPreference(preference, "ysnUseSMTPSSL");
            UserPreference.DisplaySMTPErrors = (bool)GetObjectFromPreference(preference, "ysnDisplaySMTPError");
            UserPreference.SaveEmailAttachments = (bool)GetObjectFromPreference(preference, "ysnSaveEmailAttachment");
            UserPreference.EmailSaveSent = (bool)GetObjectFromPreference(preference, "ysnEmailSaveSent");
            UserPreference.EmailAttachmentsPath = (string)GetObjectFromPreference(preference, "strEmailAttachmentsPath");
            UserPreference.EmailNewSignature = (string)GetObjectFromPreference(preference, "strEmailNewSignature");
            UserPreference.ReplyForwardSignature = (string)GetObjectFromPreference(preference, "strReplyForwardSignature");
        }

        /// <summary>
        /// Copies a single company setup row into the static CompanySetup, including its zip code,
        /// city, country and state navigation entities. The four ID columns are nullable and read
        /// with .Value, so each must hold a value. Otherwise InvalidOperationException is thrown
        /// partway through, after the earlier fields are already set. A null argument throws
        /// NullReferenceException on the first assignment.
        /// </summary>
        public static void SetupCompanyInformation(tblSMCompanySetup preference)
        {
            CompanySetup.CompanyName = preference.strCompanyName;
            CompanySetup.ContactName = preference.strContactName;
            CompanySetup.Address = preference.strAddress;
            CompanySetup.CityID = preference.intCityID.Value;
            CompanySetup.StateID = preference.intStateID.Value;
            CompanySetup.ZipCodeID = preference.intZipCodeID.Value;
            CompanySetup.CountryID = preference.intCountryID.Value;
            CompanySetup.Phone = preference.strPhone;
            CompanySetup.Fax = preference.strFax;
            CompanySetup.Website = preference.memWebSite;
            CompanySetup.Email = preference.strEmail;
            CompanySetup.FederalTaxID = preference.strFederalTaxID;
            CompanySetup.StateTaxID = preference.strStateTaxID;
            CompanySetup.BusinessType = preference.strBusinessType;
            CompanySetup.UPCCode = preference.strUPCCode;
            CompanySetup.IndustryID = preference.strIndustryID;
            // Navigation entities are stored as the row holds them, so whether they are populated
            // depends on how the caller queried the row.
            CompanySetup.ZipCode = preference.tblSMZipCode;
            CompanySetup.City = preference.tblSMCity;
            CompanySetup.Country = preference.tblSMCountry;
            CompanySetup.StateProvince = preference.tblSMState;
        }
        #endregion
    }
}
