/*
 * Loads security form rows through the shared suite manager base, sorted ascending by
 * intSecurityFormListID. It loads either the forms of one module or the forms that have no
 * user-form link for the current user, and registers new form entities with the context manager.
 */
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
    public class SecurityFormListBRL : SuiteBRLManagerBase<tblSMSecurityFormList>
    {
        public SecurityFormListBRL()
            : base(new SortSelector(typeof(tblSMSecurityFormList), "intSecurityFormListID", ListSortDirection.Ascending), false, 25)
        {
        }

        public override void Load(int moduleID)
        {
            // The parameter is a module ID, not a form key, so every form in that module matches.
            base.Load(p => p.intSecurityModuleListID == moduleID);
        }

        public override void Load()
        {
            // Excludes any form that has a tblSMSecurityUserForms row for User.UserID.
            base.Load(p => p.tblSMSecurityUserForms.Any(x => x.intUserID == User.UserID) == false);
        }

        public void AddRange(IEnumerable<tblSMSecurityFormList> tblSMSecurityFormList)
        {
            // Typed to form rows, unlike the EntityBase overloads in the other managers.
            ContextManager.AddEntitiesToManager(tblSMSecurityFormList);
        }
    
    }
}
