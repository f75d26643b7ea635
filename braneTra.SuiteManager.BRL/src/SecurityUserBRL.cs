using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

using IdeaBlade.Linq;
using IdeaBlade.EntityModel;

using braneTra.Model;
using braneTra.DataAccessLayer;

namespace braneTra.SuiteManager.BRL
{
    public class SecurityUserBRL : SuiteBRLManagerBase<tblSMSecurityUser>
    {
        /// <summary>
        /// Shared by every instance and read by the attach handlers; set these before querying
        /// users, since the loaded user whose login is UserID takes Password.
        /// </summary>
        public static string UserID;
        public static string Password;

        /// <summary>
        /// Default ordering is ascending by intUserID; the true and 25 are handed straight to the
        /// base class.
        /// </summary>
        public SecurityUserBRL()
            : base(new SortSelector(typeof(tblSMSecurityUser), "intUserID", ListSortDirection.Ascending), true, 25)
        {
            // Related entities load lazily, and refetched data overwrites local changes, so
            // unsaved edits to a related entity are lost when it is loaded again.
            ContextManager.EntityManager.DefaultEntityReferenceStrategy = new EntityReferenceStrategy(
                EntityReferenceLoadStrategy.Lazy,
                MergeStrategy.OverwriteChanges,
                true);
        }

        /// <summary>
        /// Occurs prior to the addition or deletion of an entity or a property value change on an entity. 
        /// EntityAction.PropertyChanging occurs prior to EntityAction.AttachOnQuery, EntityAction.AttachOnLookup, or EntityAction.AttachOnImport. 
        /// Otherwise, EntityChanging occurs before EntityAction.Attach.
        /// </summary>
        protected override void BRLCore_EntityChanging(object sender, EntityChangingEventArgs e)
        {
            // Only entities arriving from a query are rewritten; users attached or created locally
            // keep their own values. Only the queried user whose login is the static UserID takes
            // the static Password; every other user keeps its own login and password.
            if (e.Action == EntityAction.AttachOnQuery)
            {
                if (e.Entity is tblSMSecurityUser)
                {
                    if ((e.Entity as tblSMSecurityUser).strUserID == UserID)
                        (e.Entity as tblSMSecurityUser).strPassword = Password;
                    (e.Entity as tblSMSecurityUser).ysnMustChange = false;
                    (e.Entity as tblSMSecurityUser).ysnCantChange = false;
                    (e.Entity as tblSMSecurityUser).ysnDisabled = false;
                    (e.Entity as tblSMSecurityUser).ysnRememberUserName = false;
                }
            }
        }

        /// <summary>
        /// Occurs after the addition or deletion of an entity or a property value change on an entity.
        /// EntityChanged occurs after these EntityActions:      
        /// EntityAction.GetEntities, EntityAction.AttachOnQuery, 
        /// EntityAction.AttachOnLookup, EntityAction.PropertyChange, 
        /// EntityAction.Attach, EntityAction.Detach, EntityAction.MarkUnchanged, 
        /// EntityAction.MarkAddedModified, and EntityAction.MarkDeleted.        
        /// </summary>
        protected override void BRLCore_EntityChanged(object sender, EntityChangedEventArgs e)
        {
            if (e.Action == EntityAction.AttachOnQuery)
            {
                // This repeats the password fill after the attach completes, so the user whose
                // login is UserID holds Password even if attaching replaced what EntityChanging set.
                if (e.Entity is tblSMSecurityUser && (e.Entity as tblSMSecurityUser).strUserID == UserID)
                {
                    (e.Entity as tblSMSecurityUser).strPassword = Password;
                }
            }
        }

        /// <summary>
        /// Occurs after an batch of entities is successfully sent to the middle tier.
        /// </summary>
        protected override void BRLCore_DataSaved(object sender, EntitySavedEventArgs e)
        {
        }

        /// <summary>
        /// Occurs prior to a batch of entities being sent to the middle tier.
        /// </summary>
        protected override void BRLCore_DataSaving(object sender, EntitySavingEventArgs e)
        {
            base.BRLCore_DataSaving(sender, e);
        }

        /// <summary>
        /// Occurs when an error is encountered on the middle tier during a SaveChanges.
        /// </summary>
        protected override void BRLCore_EntityServerError(object sender, EntityServerErrorEventArgs e)
        {
            base.BRLCore_EntityServerError(sender, e);
        }

        public override void Load()
        {
            // Eager-loads the user's menus with their menu list, group, controls, forms,
            // preferences and menu details in one round trip. The three Load overloads keep the
            // same Include list, so a new relation must be added to all of them.
            var query = ContextManager.BaseQuery
            .Include("tblSMSecurityUserMenus.tblSMSecurityMenuList")
            .Include("tblSMSecurityUserGroup")
            .Include("tblSMSecurityUserControls")
            .Include("tblSMSecurityUserForms")
            .Include("tblSMPreferencesUsers")
            .Include("tblSMSecurityMenuUser.tblSMSecurityMenuUserDetails");

            base.Load(query);
        }

        public override void Load(int primaryKey)
        {
            var query = ContextManager.BaseQuery
            .Where(p => p.intUserID == primaryKey)
            .Include("tblSMSecurityUserMenus.tblSMSecurityMenuList")
            .Include("tblSMSecurityUserGroup")
            .Include("tblSMSecurityUserControls")
            .Include("tblSMSecurityUserForms")
            .Include("tblSMPreferencesUsers")
            .Include("tblSMSecurityMenuUser.tblSMSecurityMenuUserDetails");

            base.Load(query);
        }

        public override void Load(System.Linq.Expressions.Expression<Func<tblSMSecurityUser, bool>> whereClause)
        {
            var query = ContextManager.BaseQuery.Where(whereClause)
            .Include("tblSMSecurityUserMenus.tblSMSecurityMenuList")
            .Include("tblSMSecurityUserGroup")
            .Include("tblSMSecurityUserControls")
            .Include("tblSMSecurityUserForms")
            .Include("tblSMPreferencesUsers")
            .Include("tblSMSecurityMenuUser.tblSMSecurityMenuUserDetails");

            base.Load(query);
        }

        public bool InsertUser(string userName, bool isAdmin = false)
        {
            // A user whose login already exists is not added again, and the method returns false
            // instead of saving.
            var existingUser = ContextManager.BaseQuery.Where(p => p.strUserID == userName).FirstOrDefault();
            if (existingUser != null)
                return false;

            // New users always join the group named "Custom User". If no group has that name,
            // FirstOrDefault yields null and the user is saved with no group.
            var group = ContextManager.GetCustomQuery<tblSMSecurityUserGroup>().Where(p => p.strUserGroup == "Custom User").FirstOrDefault();
            var policy = ContextManager.GetCustomQuery<tblSMSecurityPolicyGroup>().Where(p => p.strPolicyGroupName == "User Policy").FirstOrDefault();
            var user = ContextManager.CreateNewEntity();
            user.strUserID = userName;
            user.tblSMSecurityUserGroup = group;
            // A new row starts at concurrency version 1.
            user.intConcurrencyID = 1;
            // Save commits every pending change in the shared entity manager, not only the user
            // created here.
            return Save().Ok;
        }

        /// <summary>
        /// The bool values in the dictionary are never read; only the keys are used as logins.
        /// Returns how many entities the save reported, so logins that already exist are skipped
        /// and not counted. For example, three keys of which one exists already returns 2 if
        /// nothing else was pending.
        /// </summary>
        public int InsertUsers(Dictionary<string, bool> users)
        {
            List<tblSMSecurityUser> newUsers = new List<tblSMSecurityUser>();
            // All groups are loaded once up front, so the lookup inside the loop runs in memory
            // and not as one query per user.
            var groups = ContextManager.GetCustomQuery<tblSMSecurityUserGroup>().ToList();
            var policy = ContextManager.GetCustomQuery<tblSMSecurityPolicyGroup>().Where(p => p.strPolicyGroupName == "User Policy").FirstOrDefault();
            foreach (var user in users)
            {
                // Each key still costs one query to check whether that login exists. Duplicates
                // within one call cannot happen because dictionary keys are unique.
                var userByID = ContextManager.BaseQuery.Where(p => p.strUserID == user.Key).FirstOrDefault();
                if (userByID != null)
                    continue;

                var userGroup = groups.Where(p => p.strUserGroup == "Custom User").FirstOrDefault();
                var newUser = ContextManager.CreateNewEntity();
                newUser.strUserID = user.Key;
                newUser.tblSMSecurityUserGroup = userGroup;
                newUsers.Add(newUser);
            }
            ContextManager.AddEntitiesToManager(newUsers);
            return Save().SavedEntities.Count();
        }

        public IEnumerable<tblSMSecurityUser> GetUsers()
        {
            return ContextManager.BaseQuery.Execute().ToList();
        }

        public int GetUserCount(string UserIDs)
        {
            // Exact login match, so the result is 0 when the login is free and 1 for a login used
            // once.
            return ContextManager.GetCustomQuery<tblSMSecurityUser>().Where(p => p.strUserID == UserIDs).Count();
        }

        public bool ClearPermissions()
        {
            return true;
        }

        public IEnumerable<tblSMSecurityUserGroupMenu> MenusFromRole(int UserRoleID)
        {
            // The *FromRole methods filter by user-group id, while the *FromGroups methods filter
            // by permission-group id. Each runs the query right away and returns a materialized
            // list, which is empty when nothing matches.
            return ContextManager.GetCustomQuery<tblSMSecurityUserGroupMenu>().Where(p => p.intSecurityUserGroupID == UserRoleID).Execute().ToList();
        }

        public IEnumerable<tblSMSecurityUserGroupForm> FormsFromRole(int UserRoleID)
        {
            return ContextManager.GetCustomQuery<tblSMSecurityUserGroupForm>().Where(p => p.intSecurityUserGroupID == UserRoleID).Execute().ToList();
        }

        public IEnumerable<tblSMSecurityUserGroupControl> ControlsFromRole(int UserRoleID)
        {
            return ContextManager.GetCustomQuery<tblSMSecurityUserGroupControl>().Where(p => p.intSecurityUserGroupID == UserRoleID).Execute().ToList();
        }

        public IEnumerable<tblSMSecurityPermissionGroupMenu> MenusFromGroups(int PermissionGroupID)
        {
            return ContextManager.GetCustomQuery<tblSMSecurityPermissionGroupMenu>().Where(p => p.intSecurityPermissionGroupID == PermissionGroupID).Execute().ToList();
        }

        public IEnumerable<tblSMSecurityPermissionGroupForm> FormsFromGroups(int PermissionGroupID)
        {
            return ContextManager.GetCustomQuery<tblSMSecurityPermissionGroupForm>().Where(p => p.intSecurityPermissionGroupID == PermissionGroupID).Execute().ToList();
        }

        public IEnumerable<tblSMSecurityPermissionGroupControl> ControlsFromGroups(int PermissionGroupID)
        {
            return ContextManager.GetCustomQuery<tblSMSecurityPermissionGroupControl>().Where(p => p.intSecurityPermissionGroupID == PermissionGroupID).Execute().ToList();
        }

        public IEnumerable<tblSMSecurityPermissionGroupMenu> MenusFromGroups(System.Linq.Expressions.Expression<Func<tblSMSecurityPermissionGroup, bool>> WhereExpression)
        {
            // Only the first permission group matching the expression is used. If none matches,
            // an empty list is returned.
            var group = ContextManager.GetCustomQuery<tblSMSecurityPermissionGroup>().Where(WhereExpression).FirstOrDefault();
            if (group == null)
                return new List<tblSMSecurityPermissionGroupMenu>();
            var groupID = group.intSecurityPermissionGroupID;
            return ContextManager.GetCustomQuery<tblSMSecurityPermissionGroupMenu>().Where(p => p.intSecurityPermissionGroupID == groupID).Execute().ToList();
        }

        public IEnumerable<tblSMSecurityPermissionGroupForm> FormsFromGroups(System.Linq.Expressions.Expression<Func<tblSMSecurityPermissionGroup, bool>> WhereExpression)
        {
            var group = ContextManager.GetCustomQuery<tblSMSecurityPermissionGroup>().Where(WhereExpression).FirstOrDefault();
            if (group == null)
                return new List<tblSMSecurityPermissionGroupForm>();
            var groupID = group.intSecurityPermissionGroupID;
            return ContextManager.GetCustomQuery<tblSMSecurityPermissionGroupForm>().Where(p => p.intSecurityPermissionGroupID == groupID).Execute().ToList();
        }

        public IEnumerable<tblSMSecurityPermissionGroupControl> ControlsFromGroups(System.Linq.Expressions.Expression<Func<tblSMSecurityPermissionGroup, bool>> WhereExpression)
        {
            var group = ContextManager.GetCustomQuery<tblSMSecurityPermissionGroup>().Where(WhereExpression).FirstOrDefault();
            if (group == null)
                return new List<tblSMSecurityPermissionGroupControl>();
            var groupID = group.intSecurityPermissionGroupID;
            return ContextManager.GetCustomQuery<tblSMSecurityPermissionGroupControl>().Where(p => p.intSecurityPermissionGroupID == groupID).Execute().ToList();
        }
    }
}
