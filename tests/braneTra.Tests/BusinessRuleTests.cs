/*
 * Drives the Suite Manager business-rule classes through whole scenarios and asserts what each
 * rule computed or stored. Most tests first write rows through Seed, then call Load, CreateNew,
 * Save, access checks, paging or rollback on a rule object. Since other rows may be present,
 * assertions pick rows by the keys of what the test seeded, or derive expectations from reported
 * totals. Settings such as User.UserID and CompanyPreference.DefaultCurrency are assigned before
 * the rule that reads them is used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using braneTra.Configuration;
using braneTra.Model;
using braneTra.SuiteManager.BRL;
using Xunit;

namespace braneTra.Tests
{
    /// <summary>The Suite Manager business rules on braneTraGlobalEntities; each test seeds its own rows in the shared store.</summary>
    public class BusinessRuleTests
    {
        /// <summary>
        /// Adds the entity through its own braneTraGlobalEntities and saves it, failing the test
        /// unless the save succeeds. The same instance is returned so the caller can read values
        /// the save filled in, such as the key passed later to Load(id) or to the access checks.
        /// </summary>
        internal static T Seed<T>(T entity) where T : class
        {
            var manager = new braneTraGlobalEntities();
            manager.AddEntity(entity);
            Assert.True(manager.SaveChanges().Ok);
            return entity;
        }

        [Fact]
        public void ShipVia_added_takes_the_next_sort_and_saves_once_its_name_is_set()
        {
            // The seeded row sets no intSort, yet the first CreateNew is expected to get 1. Once
            // that row is saved with sort 1, a later CreateNew gets 2.
            Seed(new tblSMShipVia { strShipVia = "Ground", strService = "Parcel" });
            var brl = new ShipViaBRL();
            brl.Load();
            var shipVia = brl.CreateNew();
            Assert.Equal(1, shipVia.intSort);
            shipVia.strService = "Freight";
            // A row with strService but no strShipVia must fail to save. After strShipVia is set,
            // the same pending row saves.
            Assert.False(brl.Save().Ok);
            shipVia.strShipVia = "Air";
            Assert.True(brl.Save().Ok);

            // A second rule reads the row back by its key, so the check covers what reached the
            // store rather than the first rule's cache.
            var reader = new ShipViaBRL();
            reader.Load(shipVia.intShipViaID);
            Assert.Equal("Air", reader.EntityResult.Single().strShipVia);
            Assert.Equal(2, reader.CreateNew().intSort);
        }

        [Fact]
        public void Currency_added_gets_its_defaults_and_the_base_rate_is_the_default_currencys()
        {
            var usd = Seed(new tblSMCurrency { strCurrencyID = "USD", dblActualRate = 1.25m, dblBuy = 1, dblSell = 1, dblExchangeRate = 1, dtmDate = DateTime.Today });
            var brl = new CurrencyBRL();
            brl.Load();
            var currency = brl.CreateNew();
            // A new currency is expected to start with buy, sell and exchange rate all 1, today's
            // date and sort 1, none of them set by the test.
            Assert.Equal(new[] { 1m, 1m, 1m }, new[] { currency.dblBuy, currency.dblSell, currency.dblExchangeRate });
            Assert.Equal(DateTime.Today, currency.dtmDate);
            Assert.Equal(1, currency.intSort);

            // BaseCurrencyActualRate is expected to return the dblActualRate of the currency keyed
            // by CompanyPreference.DefaultCurrency, here the seeded USD row's 1.25.
            CompanyPreference.DefaultCurrency = usd.intCurrencyID;
            Assert.Equal(1.25m, brl.BaseCurrencyActualRate());
        }

        [Fact]
        public void Company_setup_is_the_newest_row_and_user_preferences_the_current_users()
        {
            // Two setups are seeded in order, and GetCompanySetup must pick the one seeded second
            // ("New"), compared by key.
            Seed(new tblSMCompanySetup { strCompanyName = "Old" });
            var newest = Seed(new tblSMCompanySetup { strCompanyName = "New" });
            var setup = new CompanySetupBRL();
            setup.GetCompanySetup();
            Assert.Equal(newest.intCompanySetupID, setup.CurrentCompanySetup.intCompanySetupID);

            // Preferences for users 501 and 502 share a field name. With User.UserID at 501,
            // GetPreference must keep only 501's row, whose value is "2".
            User.UserID = 501;
            Seed(new tblSMPreferencesUser { intUserID = 501, strFieldName = "intDecimal", strFieldType = "int", strFieldValue = "2" });
            Seed(new tblSMPreferencesUser { intUserID = 502, strFieldName = "intDecimal", strFieldType = "int", strFieldValue = "4" });
            var preference = new UserPreferenceBRL();
            preference.GetPreference();
            Assert.Equal("2", preference.CurrentPreference.Single().strFieldValue);
        }

        [Fact]
        public void Menu_added_takes_the_next_sort_under_its_parent_and_uploads_one_icon()
        {
            // Sorts 4 and 9 sit under parents 70 and 71. A new menu under parent 70 must take 5,
            // so only siblings count. DefaultValue supplies the intParentID and strName that
            // CreateNew copies.
            var reports = Seed(new tblSMSecurityMenuList { strName = "Reports", intParentID = 70, intSort = 4 });
            var other = Seed(new tblSMSecurityMenuList { strName = "Other", intParentID = 71, intSort = 9 });
            var menus = new GlobalMenuBRL();
            menus.DefaultValue.intParentID = 70;
            menus.DefaultValue.strName = "Sales";
            menus.Load();
            var menu = menus.CreateNew();
            Assert.Equal(new int?[] { 5, 70 }, new[] { menu.intSort, menu.intParentID });
            Assert.Equal("Sales", menu.strName);

            var icon = Path.GetTempFileName();
            // Two uploads to the same menu must leave one image holding the second file's bytes,
            // while an upload to another menu keeps its own. The temp file is rewritten between
            // calls so each upload reads different content.
            menus.Current = menus.EntityResult.Single(m => m.intMenuID == reports.intMenuID);
            File.WriteAllBytes(icon, new byte[] { 1 });
            menus.UploadData(icon);
            File.WriteAllBytes(icon, new byte[] { 2 });
            menus.UploadData(icon);

            menus.Current = menus.EntityResult.Single(m => m.intMenuID == other.intMenuID);
            File.WriteAllBytes(icon, new byte[] { 3 });
            menus.UploadData(icon);

            // A fresh rule reloads the menus, so the images are checked as stored, through
            // tblSMImageFiles.
            var reader = new GlobalMenuBRL();
            reader.Load();
            Assert.Equal(new byte[] { 2 }, reader.EntityResult.Single(m => m.intMenuID == reports.intMenuID).tblSMImageFiles.Single().imgFile);
            Assert.Equal(new byte[] { 3 }, reader.EntityResult.Single(m => m.intMenuID == other.intMenuID).tblSMImageFiles.Single().imgFile);
        }

        [Fact]
        public void First_favourite_of_a_user_takes_sort_one_and_the_user()
        {
            // With User.UserID at 601 the first CreateNew gets sort 1 and the second 2, both owned
            // by user 601. intMenuID stays null, and the save still succeeds.
            User.UserID = 601;
            var favourites = new MenuFavoritesBRL();
            favourites.DefaultValue.strType = "Menu";
            favourites.Load();
            var first = favourites.CreateNew();
            var second = favourites.CreateNew();
            Assert.Equal(new int?[] { 1, 2, 601, null }, new[] { first.intSort, second.intSort, first.intUserID, first.intMenuID });
            Assert.True(favourites.Save().Ok);
        }

        [Fact]
        public void InsertUser_adds_a_login_once_in_Custom_User_and_access_follows_the_rows()
        {
            // The group named Custom User is seeded first, and the login added by InsertUser is
            // expected to belong to it (checked below through tblSMSecurityUserGroup).
            Seed(new tblSMSecurityUserGroup { strUserGroup = "Custom User" });
            var users = new SecurityUserBRL();
            Assert.True(users.InsertUser("jdoe"));
            // A repeated login is refused by the same rule and by a fresh one, so the duplicate
            // check cannot rest only on one rule's cache. GetUserCount then confirms a single row.
            Assert.False(users.InsertUser("jdoe"));
            Assert.False(new SecurityUserBRL().InsertUser("jdoe"));
            Assert.Equal(1, users.GetUserCount("jdoe"));
            // InsertUsers is expected to return how many logins it added. Of the three given, jdoe
            // already exists, so the result is 2.
            Assert.Equal(2, new SecurityUserBRL().InsertUsers(new Dictionary<string, bool> { { "jdoe", false }, { "asmith", false }, { "bjones", false } }));
            Assert.Equal(new[] { 1, 1 }, new[] { users.GetUserCount("asmith"), users.GetUserCount("bjones") });
            var user = users.GetUsers().Single(u => u.strUserID == "jdoe");
            // A fresh rule loads each user with its own login, and its password stays off the wire.
            Seed(new tblSMSecurityUser { strUserID = "kpass", strPassword = "s3cret" });
            var listed = new SecurityUserBRL().GetUsers().ToList();
            Assert.Contains(listed, u => u.strUserID == "kpass");
            var wire = new StringWriter();
            // The loaded list is written with DataContractSerializer, and the output must not
            // contain the seeded password text.
            using (var writer = System.Xml.XmlWriter.Create(wire)) new System.Runtime.Serialization.DataContractSerializer(listed.GetType()).WriteObject(writer, listed);
            Assert.DoesNotContain("s3cret", wire.ToString());
            Assert.Equal("Custom User", user.tblSMSecurityUserGroup.strUserGroup);
            // jdoe is expected to be found with an empty password string.
            Assert.Equal(user.intUserID, new SecurityLoginBRL().GetUserByCredentials("jdoe", "").intUserID);

            // Menu access depends on a tblSMSecurityUserMenu row for the exact menu and user pair:
            // 801/802 matches, while 801/803 does not.
            Seed(new tblSMSecurityUserMenu { intMenuID = 801, intUserID = 802 });
            // This form row for user 802 has an empty permission and links no form list, so the
            // access check must return false without throwing.
            Seed(new tblSMSecurityUserForm { intUserID = 802, strPermission = "" });
            Assert.True(new SecurityMenuAccessBRL().IsMenuAccessExists(801, 802));
            Assert.False(new SecurityMenuAccessBRL().IsMenuAccessExists(801, 803));
            Assert.False(new SecurityFormAccessBRL().IsFormAccessExist("frmUser", 802));
            var form = Seed(new tblSMSecurityFormList { strFormName = "frmUser" });
            // With a linked form named frmUser and permission "Full", user 804 has access to
            // frmUser but not to frmOther. The control check below follows the same pattern on
            // control names.
            Seed(new tblSMSecurityUserForm { intUserID = 804, intFormID = form.intSecurityFormListID, strPermission = "Full" });
            Assert.Equal(new[] { true, false }, new[] { new SecurityFormAccessBRL().IsFormAccessExist("frmUser", 804), new SecurityFormAccessBRL().IsFormAccessExist("frmOther", 804) });
            var control = Seed(new tblSMSecurityControlList { strControlName = "btnSave" });
            Seed(new tblSMSecurityUserControl { intUserID = 804, intControlID = control.intSecurityControlListID, strPermission = "Full" });
            Assert.Equal(new[] { true, false }, new[] { new SecurityControlAccessBRL().IsControlAccessExist("btnSave", 804), new SecurityControlAccessBRL().IsControlAccessExist("btnDelete", 804) });
            // A predicate that matches no group must yield an empty menu list.
            Assert.Empty(new SecurityUserBRL().MenusFromGroups(g => g.strPermissionGroup == "No such group"));
        }

        [Fact]
        public void Control_list_loads_the_controls_the_user_lacks_and_AddRange_saves_new_ones()
        {
            // User 901 holds only btnGranted, so Load must list btnOpen and leave btnGranted out.
            // Only these two keys are checked because other controls may be stored.
            User.UserID = 901;
            var granted = Seed(new tblSMSecurityControlList { strControlName = "btnGranted" });
            var open = Seed(new tblSMSecurityControlList { strControlName = "btnOpen" });
            Seed(new tblSMSecurityUserControl { intControlID = granted.intSecurityControlListID, intUserID = 901 });
            var lists = new SecurityControlListBRL();
            lists.Load();
            Assert.Contains(lists.EntityResult, c => c.intSecurityControlListID == open.intSecurityControlListID);
            Assert.DoesNotContain(lists.EntityResult, c => c.intSecurityControlListID == granted.intSecurityControlListID);
            // Rows given to AddRange must be persisted by the following Save.
            lists.AddRange(new[] { new tblSMSecurityControlList { strControlName = "btnNew", strControlType = "Button" } });
            Assert.True(lists.Save().Ok);
        }

        [Fact]
        public void Pager_moves_between_pages_and_stays_on_the_last()
        {
            var manager = new braneTraGlobalEntities();
            // Thirty countries are added in one save, so at least two pages exist whatever else is
            // stored.
            for (var i = 0; i < 30; i++) manager.AddEntity(new tblSMCountry { strCountry = "Country " + i });
            Assert.True(manager.SaveChanges().Ok);
            var countries = new CountryBRL { AllowPaging = true };
            countries.Load();
            var pager = countries.Pager;
            var count = pager.TotalItemCount;
            // The page count is the ceiling of the total over 25. For example, 30 items give (30 +
            // 24) / 25 = 2 pages, and the first page shows 25.
            Assert.Equal((count + 24) / 25, pager.PageCount);
            Assert.Equal(new[] { 1, 25 }, new[] { pager.PageIndex, countries.EntityResult.Count });

            // MoveToNextPage on the last page must leave the index there. The last page holds the
            // remainder: with 30 items, 30 - 25 × 1 = 5.
            pager.MoveToLastPage();
            pager.MoveToNextPage();
            Assert.Equal(pager.PageCount, pager.PageIndex);
            Assert.Equal(count - 25 * (pager.PageCount - 1), countries.EntityResult.Count);
            pager.MoveToPage(1);
            Assert.Equal(25, countries.EntityResult.Count);

            // Terms may number fewer than 25, so the first page is expected to hold
            // Math.Min(total, 25) rows.
            Seed(new tblSMTerm { strTerm = "Net 10" });
            var terms = new TermBRL { AllowPaging = true };
            terms.Load();
            var total = terms.Pager.TotalItemCount;
            Assert.Equal(new[] { (total + 24) / 25, Math.Min(total, 25) }, new[] { terms.Pager.PageCount, terms.EntityResult.Count });
        }

        [Fact]
        public void Current_is_cloned_rolled_back_reloaded_and_deleted()
        {
            var term = Seed(new tblSMTerm { strTerm = "Net 30" });
            var brl = new TermBRL();
            brl.Load(term.intTermID);
            brl.Current = brl.EntityResult.Single();
            // CloneCurrent must be a separate object, so editing it leaves Current and HasChanges
            // untouched.
            Assert.NotSame(brl.Current, brl.CloneCurrent);
            brl.CloneCurrent.strTerm = "Copy";
            Assert.Equal("Net 30", brl.Current.strTerm);
            Assert.False(brl.HasChanges());

            // Editing Current registers a change, and RollBack must restore the loaded value and
            // clear it.
            brl.Current.strTerm = "Net 45";
            Assert.True(brl.HasChanges());
            brl.RollBack();
            Assert.Equal("Net 30", brl.Current.strTerm);
            Assert.False(brl.HasChanges());

            // Another rule saves a new value for the same key, and ReLoad on the first rule must
            // bring that value into Current.
            var other = new TermBRL();
            other.Load(term.intTermID);
            other.EntityResult[0].strTerm = "Net 60";
            Assert.True(other.Save().Ok);
            brl.ReLoad();
            Assert.Equal("Net 60", brl.Current.strTerm);

            // Delete must remove the row from the store, shown by the other rule's load by key
            // coming back empty.
            Assert.True(brl.Delete(brl.Current).Ok);
            other.Load(term.intTermID);
            Assert.Empty(other.EntityResult);
        }
    }
}
