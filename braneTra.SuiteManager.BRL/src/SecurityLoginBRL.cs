/*
 * Loads security users, ordered by user ID, together with their preferences, form rights and
 * control rights in one query. The query runs either synchronously or as an asynchronous query
 * operation.
 */
namespace braneTra.SuiteManager.BRL
{
    using System;
    using System.Linq;
    using System.Configuration;
    using System.ComponentModel;
    using System.Security.Cryptography;

    using IdeaBlade.Core;
    using IdeaBlade.EntityModel;
    using IdeaBlade.Linq;

    using braneTra.Model;
    using braneTra.DataAccessLayer;
    using braneTra.Common;
    
    using braneTra.Configuration;

    public class SecurityLoginBRL : SuiteBRLManagerBase<tblSMSecurityUser>
    {
        public SecurityLoginBRL()
            : base(new SortSelector(typeof(tblSMSecurityUser), "intUserID", ListSortDirection.Ascending), false, Convert.ToInt32(ConfigurationManager.AppSettings["PageSize"]))
        { }

        public override void Load(int primaryKey)
        {
            Load(p => p.intUserID == primaryKey);
        }

        /// <summary>
        /// Filters on strUserID and takes the first match, or null if there is none. The string
        /// Include walks from controls to their control list and on to its form list.
        /// </summary>
        public tblSMSecurityUser GetUserByCredentials(string userID, string password)
        {
            return ContextManager.BaseQuery
                .Include(p => p.tblSMPreferencesUsers).Include(p => p.tblSMSecurityUserForms).Include("tblSMSecurityUserControls.tblSMSecurityControlList.tblSMSecurityFormList")
                .Where(p => p.strUserID == userID).FirstOrDefault();
        }

        /// <summary>
        /// Runs the same query as GetUserByCredentials but starts it with ExecuteAsync, so the
        /// caller gets the pending operation rather than the user.
        /// </summary>
        public EntityQueryOperation<tblSMSecurityUser> GetUserByCredentialsAsync(string userID, string password)
        {
            return ContextManager.BaseQuery
                .Include(p => p.tblSMPreferencesUsers).Include(p => p.tblSMSecurityUserForms).Include("tblSMSecurityUserControls.tblSMSecurityControlList.tblSMSecurityFormList")
                .Where(p => p.strUserID == userID).ExecuteAsync();
        }
    }
}
