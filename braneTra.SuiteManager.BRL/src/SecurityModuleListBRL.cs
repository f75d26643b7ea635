/*
 * Loads security module rows through the shared suite manager base, sorted ascending by
 * intSecurityModuleListID. It loads all modules or one module by key, and registers new entities
 * with the context manager.
 */
using System.Collections.Generic;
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

namespace braneTra.SuiteManager.BRL
{
    public class SecurityModuleListBRL : SuiteBRLManagerBase<tblSMSecurityModuleList>
    {
        #region constructor

        public SecurityModuleListBRL()
            : base(new SortSelector(typeof(tblSMSecurityModuleList), "intSecurityModuleListID", ListSortDirection.Ascending), false, 25)
        {
        }

        #endregion

        #region Load
        public override void Load()
        {
            // Unlike the control, form and menu managers, this load applies no per-user filter and
            // delegates straight to the base.
            base.Load();
        }

        public override void Load(int primaryKey)
        {
            // Matches on the module's own key.
            base.Load(p => p.intSecurityModuleListID == primaryKey);
        }
        #endregion

        #region Save
        public void AddRange(IEnumerable<EntityBase> tblSMSecurityModuleList)
        {
            // Accepts any EntityBase and only registers the entities with the context manager.
            ContextManager.AddEntitiesToManager(tblSMSecurityModuleList);
        }

        #endregion
    }
}
