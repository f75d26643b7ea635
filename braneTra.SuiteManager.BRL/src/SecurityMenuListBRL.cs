/*
 * Loads security menu rows through the shared suite manager base, sorted ascending by intMenuID.
 * It loads either one menu by its key or the menus that have no user-menu link for the current
 * user, and registers new entities with the context manager.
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
    public class SecurityMenuListBRL : SuiteBRLManagerBase<tblSMSecurityMenuList>
    {
        public SecurityMenuListBRL()
            : base(new SortSelector(typeof(tblSMSecurityMenuList), "intMenuID", ListSortDirection.Ascending), false, 25)
        {
        }

        public override void Load(int primaryKey)
        {
            // Here the argument is the menu's own key, so at most the rows with that intMenuID are
            // loaded.
            base.Load(p => p.intMenuID == primaryKey);
        }

        public override void Load()
        {
            // Excludes any menu that has a tblSMSecurityUserMenus row for User.UserID.
            base.Load(p => p.tblSMSecurityUserMenus.Any(x => x.intUserID == User.UserID) == false);
        }

        public void AddRange(IEnumerable<EntityBase> tblSMSecurityMenuList)
        {
            // Accepts any EntityBase and only registers the entities with the context manager.
            ContextManager.AddEntitiesToManager(tblSMSecurityMenuList);
        }
    }
}
