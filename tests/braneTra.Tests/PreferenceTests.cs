/*
 * Checks preference loading in two ways. One test seeds a company preference row and puts a file
 * that is not an assembly, named like a BRL library, in the base directory. It then runs
 * DevforceProbing's synchronous initialization and expects the seeded currency 7 in
 * CompanyPreference. The other test passes two rows to GetObjectFromPreference and checks the
 * results for a blank numeric row, a bit row and a name with no row.
 */
using braneTra.Configuration;
using braneTra.Model;
using braneTra.SuiteManager.BRL;
using Xunit;

namespace braneTra.Tests
{
    /// <summary>PreferenceManagerBRL and SpinUpBRL (job 14 and the preferences of job 10).</summary>
    public class PreferenceTests
    {
        [Fact]
        public void DevforceProbing_runs_SpinUpBRL_which_sets_the_company_preferences()
        {
            BusinessRuleTests.Seed(new tblSMPreferencesCompany { strFieldName = "intCurrencyID", strFieldType = "int", strFieldValue = "7" });
            // A file by a library's name that is no assembly is skipped, and the rest still run.
            var junk = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Junk.BRL.dll");
            System.IO.File.WriteAllText(junk, "not an assembly");
            // The finally block deletes the junk file even if initialization throws, so it doesn't
            // stay in the base directory for later tests.
            try { new DevforceProbing().InitializeSynch(); } finally { System.IO.File.Delete(junk); }
            Assert.Equal(7, CompanyPreference.DefaultCurrency);
        }

        [Fact]
        public void Preference_without_a_row_takes_its_prefix_default_and_a_row_its_stored_type()
        {
            var rows = new[] { new tblSMPreferencesCompany { strFieldName = "dblDaysPastDue", strFieldType = "numeric(18,6)", strFieldValue = "" },
                               new tblSMPreferencesCompany { strFieldName = "ysnAuditTrail", strFieldType = "bit", strFieldValue = "1" } };
            // The numeric row's stored value is empty, yet the expected result is decimal zero,
            // not an empty string.
            Assert.Equal(0m, PreferenceManagerBRL.GetObjectFromPreference(rows, "dblDaysPastDue"));
            Assert.Equal(true, PreferenceManagerBRL.GetObjectFromPreference(rows, "ysnAuditTrail"));
            // No row has this name, so the expected result is an empty string.
            Assert.Equal("", PreferenceManagerBRL.GetObjectFromPreference(rows, "strItemType"));
        }
    }
}
