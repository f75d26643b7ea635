/*
 * Manages user preference records sorted descending by intPreferenceUserID, and fetches the
 * current user's preferences asynchronously into CurrentPreference.
 */
using IdeaBlade.EntityModel;
using IdeaBlade.Linq;
using braneTra.BusinessLayer;
using braneTra.Common;
using braneTra.Configuration;
using braneTra.DataAccessLayer;
using braneTra.Model;
using Gibraltar.Agent;
using PostSharp.Aspects;
using Gibraltar.Agent.PostSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;

namespace braneTra.SuiteManager.BRL
{
    public class UserPreferenceBRL : SuiteBRLManagerBase<tblSMPreferencesUser>
    {
        IEnumerable<tblSMPreferencesUser> _userPreference;
        public UserPreferenceBRL() : base(new SortSelector(typeof(tblSMPreferencesUser), "intPreferenceUserID", ListSortDirection.Descending))
        {
        }

        protected override void BRLCore_EntityChanged(object sender, EntityChangedEventArgs e)
        {   
            if (e.Action == EntityAction.PropertyChanged)
            {
                if (e.Entity is tblSMPreferencesUser)
                {
                   
                }
            }
        }
        /// <summary>
        /// Delegates to the base predicate overload instead of building a query from BaseQuery
        /// directly.
        /// </summary>
        public override void Load(int primaryKey)
        {
            base.Load(p => p.intPreferenceUserID == primaryKey);
        }

        public void GetPreference()
        {
            // Returns before the query completes; CurrentPreference is set and OnLoadCompleted
            // raised only in the Completed handler, so callers must wait for that event.
            ContextManager.BaseQuery.Where(p => p.intUserID == User.UserID).ExecuteAsync().Completed += (s, e) =>
                {
                    // Storing the results before OnLoadCompleted lets its handlers read the new
                    // value.
                    CurrentPreference = e.Results;
                    OnLoadCompleted(s, e.Results.AsEnumerable());
                };
        }

        /// <summary>
        /// Null until GetPreference completes; each completion replaces the whole sequence.
        /// </summary>
        public IEnumerable<tblSMPreferencesUser> CurrentPreference
        {
            get
            {
                return _userPreference;
            }
            set
            {
                _userPreference = value;
            }
        }
    }
}
