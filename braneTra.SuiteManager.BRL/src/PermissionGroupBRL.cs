/*
 * Loads permission-group records by building a query from the context manager's base query and
 * passing it to base.Load. The parameterless load also pulls in each group's form, menu and
 * control links, together with the list rows those links point to. The key and predicate loads
 * only filter the groups and bring in no related rows.
 */
using System;
using System.ComponentModel;
using System.Linq;
using braneTra.BusinessLayer;
using braneTra.DataAccessLayer;
using braneTra.Model;
using IdeaBlade.EntityModel;
using IdeaBlade.Linq;
using System.ComponentModel.Composition;
using System.Linq.Expressions;

namespace braneTra.SuiteManager.BRL
{
    public class PermissionGroupBRL : SuiteBRLManagerBase<tblSMSecurityPermissionGroup>
    {
        /// <summary>
        /// The base manager sorts by group ID ascending. The other two base arguments are passed as
        /// fixed values.
        /// </summary>
        public PermissionGroupBRL()
            : base(new SortSelector(typeof(tblSMSecurityPermissionGroup), "intSecurityPermissionGroupID", ListSortDirection.Ascending), false, 25)
        {
        }

        public override void Load()
        {
            // Each include path is a dotted string, so a renamed navigation property is caught
            // only at run time, not at compile time.
            var query =
                this.ContextManager.BaseQuery.
                Include("tblSMSecurityPermissionGroupForms.tblSMSecurityFormList").
                Include("tblSMSecurityPermissionGroupMenus.tblSMSecurityMenuList").
                Include("tblSMSecurityPermissionGroupControls.tblSMSecurityControlList");
            base.Load(query);
        }

        public override void Load(int primaryKey)
        {
            // Filters on the group key only, so rows loaded this way come without their forms,
            // menus or controls.
            IEntityQuery<tblSMSecurityPermissionGroup> query =
                this.ContextManager.BaseQuery.
                Where(p => p.intSecurityPermissionGroupID == primaryKey);

            base.Load(query);
        }
        public override void Load(Expression<Func<tblSMSecurityPermissionGroup, bool>> whereClause)
        {
            IEntityQuery<tblSMSecurityPermissionGroup> query =
                this.ContextManager.BaseQuery.
                Where(whereClause);

            base.Load(query);
        }
    }
}
