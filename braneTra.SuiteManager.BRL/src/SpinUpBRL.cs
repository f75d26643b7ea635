/*
 * Exported through MEF as an IDevforceInitialize startup step that preloads company preferences,
 * company setup with its address lookups, and security users. Initialize yields three asynchronous
 * query operations one at a time. Completed later receives the finished operations and sorts them
 * by entity type. Preference rows and the first company-setup row go to PreferenceManagerBRL, and
 * the user list is stored in Server.Users.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using braneTra.DataAccessLayer;
using braneTra.Model;
using IdeaBlade.Linq;
using System.ComponentModel.Composition;
using System.Linq.Expressions;
using braneTra.BusinessLayer;
using IdeaBlade.EntityModel;
using braneTra.Common;
using braneTra.Configuration;

namespace braneTra.SuiteManager.BRL
{
    [Export(typeof(IDevforceInitialize))]
    public class SpinUpBRL : SuiteBRLManagerBase<tblSMPreferencesCompany>, IDevforceInitialize
    {
        public SpinUpBRL()
            : base(new SortSelector(typeof(tblSMPreferencesCompany), "intPreferenceCompanyID", ListSortDirection.Ascending), false, 25)
        {

        }

        public override void Load(int primaryKey)
        {
            Load(p => p.intPreferenceCompanyID == primaryKey);
        }

        /// <summary>
        /// Because this is an iterator, each query starts only when the caller advances the
        /// enumerator past the previous yield, so the three start in order.
        /// </summary>
        public IEnumerable<INotifyCompleted> Initialize()
        {
            var preferenceOperation = this.ContextManager.BaseQuery.ExecuteAsync();
            yield return preferenceOperation;

            // The chained includes bring the zip code, city, country and state rows back in the
            // same query as the company setup.
            var companySetupOperation = this.ContextManager.GetCustomQuery<tblSMCompanySetup>()
                .Include(p => p.tblSMZipCode)
                    .Include(p => p.tblSMCity)
                        .Include(p => p.tblSMCountry)
                            .Include(p => p.tblSMState)
                                .ExecuteAsync();
            yield return companySetupOperation;

            var userOperation = this.ContextManager.GetCustomQuery<tblSMSecurityUser>()
                                .ExecuteAsync();
            yield return userOperation;
        }

        /// <summary>
        /// Lists only the preference and company-setup types. The user type that Initialize also
        /// queries is not listed here.
        /// </summary>
        public IEnumerable<Type> ResultingType
        {
            get
            {
                yield return typeof(tblSMPreferencesCompany);
                yield return typeof(tblSMCompanySetup);
            }
        }

        public void Completed(IEnumerable<INotifyCompleted> notifications)
        {
            foreach (var item in notifications)
            {
                // Operations are matched on the closed generic type, so an operation for any other
                // entity falls into the empty else branch and is ignored.
                if (item is EntityQueryOperation<tblSMPreferencesCompany>)
                {
                    PreferenceManagerBRL.SetupCompanyPreference((item as EntityQueryOperation<tblSMPreferencesCompany>).Results);
                }
                else if (item is EntityQueryOperation<tblSMCompanySetup>)
                {
                    // Only the first company-setup row is used. When the query returns no rows,
                    // null is passed on.
                    var result = (item as EntityQueryOperation<tblSMCompanySetup>).Results.FirstOrDefault();
                    PreferenceManagerBRL.SetupCompanyInformation(result);
                }
                else if (item is EntityQueryOperation<tblSMSecurityUser>)
                {
                    // Replaces Server.Users with a list of every user the query returned.
                    Server.Users = (item as EntityQueryOperation<tblSMSecurityUser>).Results.ToList();
                }
                else
                {
                }
            }
        }
    }
}
