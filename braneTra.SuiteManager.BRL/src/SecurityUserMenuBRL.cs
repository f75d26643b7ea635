/*
 * Loads security menu user records through the base manager, sorted ascending by
 * intSecurityMenuUserID. Each of its three query shapes starts from ContextManager.BaseQuery and
 * passes the result to base.Load.
 */
using IdeaBlade.EntityModel;
using IdeaBlade.Linq;
using braneTra.BusinessLayer;
using Gibraltar.Agent;
using braneTra.Model;
using Gibraltar.Agent.PostSharp;
using PostSharp.Aspects;
using System;
using System.ComponentModel;
using System.Linq;

namespace braneTra.SuiteManager.BRL
{
    public class SecurityUserMenuBRL : SuiteBRLManagerBase<tblSMSecurityMenuUser>
    {
        public SecurityUserMenuBRL() : base(new SortSelector(typeof(tblSMSecurityMenuUser), "intSecurityMenuUserID", ListSortDirection.Ascending))
        {
        }

        public override void Load()
        {
            // Only the full load eager-loads the tblSMSecurityMenuUserDetails navigation; the key
            // and predicate overloads fetch the records alone.
            var query = ContextManager.BaseQuery.Include("tblSMSecurityMenuUserDetails");
            base.Load(query);
        }

        public override void Load(int primaryKey)
        {
            var query = ContextManager.BaseQuery.Where(p => p.intSecurityMenuUserID == primaryKey);
            base.Load(query);
        }

        public override void Load(System.Linq.Expressions.Expression<Func<tblSMSecurityMenuUser, bool>> whereClause)
        {
            var query = ContextManager.BaseQuery.Where(whereClause);
            base.Load(query);
        }
    }
}
