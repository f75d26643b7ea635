/*
 * Loads security control rows through the shared suite manager base. It loads either the controls
 * on one form or the controls that have no user-control link for the current user. New entities
 * are handed to the context manager. Form and module rows can be queried with a caller-supplied
 * filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using braneTra.BaseModel;
using braneTra.DataAccessLayer;
using braneTra.Model;
using IdeaBlade.Linq;
using IdeaBlade.EntityModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using braneTra.Common;
using System.Windows.Forms;
using System.Collections;
using Gibraltar.Agent;
using System.Data.Common;
using braneTra.Configuration;

namespace braneTra.SuiteManager.BRL
{
    public class SecurityControlListBRL : SuiteBRLManagerBase<tblSMSecurityControlList>
    {
        /// <summary>
        /// Rows are sorted ascending by intSecurityControlListID.
        /// </summary>
        public SecurityControlListBRL()
            : base(new SortSelector(typeof(tblSMSecurityControlList), "intSecurityControlListID", ListSortDirection.Ascending), false, 25)
        {
        }

        #region load
        public override void Load(int formID)
        {
            // Matches controls whose intSecurityFormListID equals formID, so a form with no
            // controls loads nothing.
            base.Load(p => p.intSecurityFormListID == formID);
        }

        public override void Load()
        {
            // Keeps only controls with no tblSMSecurityUserControls row for User.UserID. A control
            // linked to user 7 is dropped for user 7 but kept for user 8.
            base.Load(p => p.tblSMSecurityUserControls.Any(x => x.intUserID == User.UserID) == false);
        }
        #endregion

        #region Save
        public void AddRange(IEnumerable<EntityBase> tblSMSecurityControlList)
        {
            // Accepts any EntityBase, not only control rows, and only registers the entities with
            // the context manager.
            ContextManager.AddEntitiesToManager(tblSMSecurityControlList);
        }
        #endregion

        #region Methods
        public IEnumerable<tblSMSecurityFormList> GetFormList(Expression<Func<tblSMSecurityFormList, bool>> whereClause)
        {
            // The caller's expression filters the custom query, and the result is returned without
            // being enumerated here.
            IEnumerable<tblSMSecurityFormList> result = ContextManager.GetCustomQuery<tblSMSecurityFormList>().Where(whereClause);

            return result;
        }

        public IEnumerable<tblSMSecurityModuleList> GetModuleList(Expression<Func<tblSMSecurityModuleList, bool>> whereClause)
        {
            IEnumerable<tblSMSecurityModuleList> result = ContextManager.GetCustomQuery<tblSMSecurityModuleList>().Where(whereClause);

            return result;
        }

        #endregion
    
    }
}
