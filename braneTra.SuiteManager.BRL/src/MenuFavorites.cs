/*
 * Defines business-rule managers for a user's favorite and recent menu entries, countries, and
 * security user groups with their menu, form and control links, each built on the generic
 * SuiteBRLManagerBase. Each constructor passes the base a sort selector, and each class overrides
 * Load to shape its query. The user-group manager eager-loads related lists, and the favorites
 * manager keeps only the current user's rows. The favorites and recent managers fill in defaults
 * on newly added rows in their EntityChanging handlers, using a DefaultValue created in the
 * constructor that callers fill before adding a row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using braneTra.DataAccessLayer;
using braneTra.Common;
using IdeaBlade.EntityModel;
using IdeaBlade.Linq;
using braneTra.Model;
using braneTra.Configuration;
using System.ComponentModel;

namespace braneTra.SuiteManager.BRL
{
    /// <summary>
    /// Manages the current user's favorite menu rows, ordered by intSort ascending.
    /// </summary>
    public class MenuFavoritesBRL : SuiteBRLManagerBase<tblSMMenuFavorite>
    {
        #region members

        /// <summary>
        /// Backing field for Favorites; nothing in this class assigns it, so it holds only what
        /// callers set.
        /// </summary>
        private IEnumerable<tblSMMenuFavorite> mFavorites;

        #endregion


        #region constructors

        /// <summary>
        /// DefaultValue is created here so the EntityChanging handler can read its fields on the
        /// first add without a null check.
        /// </summary>
        public MenuFavoritesBRL()
            : base(new SortSelector("intSort", ListSortDirection.Ascending), false, 25)
        {
            // set default values
            DefaultValue = new tblSMMenuFavorite();
        }

        #endregion constructors


        #region Properties

        public IEnumerable<tblSMMenuFavorite> Favorites
        {
            get { return mFavorites; }
            set { mFavorites = value;  }
        }

        #endregion Properties

        #region public methods

        public override void Load(int primaryKey)
        {
        }

        /// <summary>
        /// On Add, copies menu id, name and type from DefaultValue, mapping an intMenuID of null or
        /// -1 to null. It sets the parent to 0 and the user to the current user, and appends the
        /// row to the end of the sort order: with existing sorts 1, 2 and 5 the new row gets 6.
        /// When IsNull(0) falls back to 0, the new row gets 1.
        /// </summary>
        protected override void BRLCore_EntityChanging(object sender, EntityChangingEventArgs e)
        {
            // The base handler runs before the defaults are written, so the defaults set below are
            // what the row keeps.
            base.BRLCore_EntityChanging(sender, e);
            
            // new row added
            if (e.Action == EntityAction.Add)
            {
                // set default values
                (e.Entity as tblSMMenuFavorite).intMenuID = DefaultValue.intMenuID == null || DefaultValue.intMenuID == -1 ? null : DefaultValue.intMenuID;
                (e.Entity as tblSMMenuFavorite).intParentID = 0;
                (e.Entity as tblSMMenuFavorite).intSort = (int)EntityResult.Max(p => p.intSort).IsNull(0) + 1;
                (e.Entity as tblSMMenuFavorite).intUserID = User.UserID;
                (e.Entity as tblSMMenuFavorite).strName = DefaultValue.strName;
                (e.Entity as tblSMMenuFavorite).strType = DefaultValue.strType;
               
            }

        }

        public override void Load()
        {
            // The Include path eager-loads each favorite's menu-list entry together with that
            // entry's user-menu rows.
            var q = ContextManager.BaseQuery
                .Include("tblSMSecurityMenuList.tblSMSecurityUserMenus");

            // Restricts the load to rows whose intUserID matches the signed-in user.
            base.Load(q.Where(p => p.intUserID == User.UserID));
        }

        #endregion public methods
    }

    /// <summary>
    /// Manages country rows, sorted by intCountryID descending.
    /// </summary>
    public class CountryBRL : SuiteBRLManagerBase<tblSMCountry>
    {
        #region constructors

        public CountryBRL()
            : base(new SortSelector(typeof(tblSMCountry), "intCountryID", ListSortDirection.Descending), false, 25)
        {
        }

        #endregion constructors


        #region Events

        /// <summary>
        /// Replaces the base handler; base.BRLCore_EntityChanged is not called here, unlike the
        /// EntityChanging overrides in this file.
        /// </summary>
        protected override void BRLCore_EntityChanged(object sender, EntityChangedEventArgs e)
        {
            // existing row added or updates
            if (e.Action == EntityAction.Add)
            {
                if ((e.Entity as tblSMCountry) != null)
                {
                }
            }
        }

        protected override void BRLCore_DataSaved(object sender, EntitySavedEventArgs e)
        {
        }

        #endregion Events

        #region Methods

        public override void Load(int primaryKey)
        {
            // Uses the base predicate overload to load the rows whose intCountryID equals the key.
            Load(p => p.intCountryID == primaryKey);
        }

        #endregion Methods
    }

    /// <summary>
    /// Manages security user groups, sorted by id ascending.
    /// </summary>
    public class SecurityUserRoleBRL : SuiteBRLManagerBase<tblSMSecurityUserGroup>
    {
        #region constructors

        public SecurityUserRoleBRL()
            : base(new SortSelector(typeof(tblSMSecurityUserGroup), "intSecurityUserGroupID", ListSortDirection.Ascending), false, 25)
        {
        }

        #endregion constructors


        #region Methods

        public override void Load()
        {
            // Eager-loads each group's menu, form and control assignments along with the list
            // entry each one points to, so callers can walk them without further queries.
            var q = ContextManager.BaseQuery
                .Include("tblSMSecurityUserGroupMenus.tblSMSecurityMenuList")
                .Include("tblSMSecurityUserGroupForms.tblSMSecurityFormList")
                .Include("tblSMSecurityUserGroupControls.tblSMSecurityControlList");

            base.Load(q);
        }


        public override void Load(int primaryKey)
        {
            // Unlike the parameterless Load, this overload and the where-clause overload start
            // from BaseQuery without the Include paths, so related assignments are not
            // eager-loaded.
            var q = ContextManager.BaseQuery.Where(p => p.intSecurityUserGroupID == primaryKey);

            base.Load(q);
        }

        public override void Load(System.Linq.Expressions.Expression<Func<tblSMSecurityUserGroup, bool>> whereClause)
        {
            var q = ContextManager.BaseQuery.Where(whereClause);

            base.Load(q);
        }

        #endregion Methods
    }


    /// <summary>
    /// Manages group-to-control link rows; Load defers fully to the base.
    /// </summary>
    public class SecurityUserRoleControlsBRL : SuiteBRLManagerBase<tblSMSecurityUserGroupControl>
    {
        #region constructors

        public SecurityUserRoleControlsBRL()
            : base(new SortSelector(typeof(tblSMSecurityUserGroupControl), "intSecurityUserGroupControlID", ListSortDirection.Ascending), false, 25)
        {
        }

        #endregion constructors


        #region Methods

        public override void Load()
        {
            base.Load();
        }

        public override void Load(int primaryKey)
        {
        }

        #endregion Methods
    }

    /// <summary>
    /// Manages group-to-form link rows; Load defers fully to the base.
    /// </summary>
    public class SecurityUserRoleFormsBRL : SuiteBRLManagerBase<tblSMSecurityUserGroupForm>
    {
        #region constructors

        public SecurityUserRoleFormsBRL()
            : base(new SortSelector(typeof(tblSMSecurityUserGroupForm), "intSecurityUserGroupFormID", ListSortDirection.Ascending), false, 25)
        {
        }

        #endregion constructors


        #region Methods

        public override void Load()
        {
            base.Load();
        }

        public override void Load(int primaryKey)
        {
        }
        #endregion Methods
    }

    /// <summary>
    /// Manages group-to-menu link rows; Load defers fully to the base.
    /// </summary>
    public class SecurityUserRoleMenusBRL : SuiteBRLManagerBase<tblSMSecurityUserGroupMenu>
    {
        #region constructors

        public SecurityUserRoleMenusBRL()
            : base(new SortSelector(typeof(tblSMSecurityUserGroupMenu), "intSecurityUserGroupMenuID", ListSortDirection.Ascending), false, 25)
        {
        }

        #endregion constructors


        #region Methods

        public override void Load()
        {
            base.Load();
        }

        public override void Load(int primaryKey)
        {
        }

        #endregion Methods
    }

    /// <summary>
    /// Manages recently used menu rows, with the same default-filling pattern as MenuFavoritesBRL.
    /// </summary>
    public class MenuRecentBRL : SuiteBRLManagerBase<tblSMMenuRecent>
    {
        #region members

        private IEnumerable<tblSMMenuRecent> mRecent;

        #endregion


        #region constructors

        public MenuRecentBRL()
            : base(new SortSelector("intSort", ListSortDirection.Ascending), false, 25)
        {
            // set default values
            DefaultValue = new tblSMMenuRecent();
        }

        #endregion constructors


        #region Properties

        public IEnumerable<tblSMMenuRecent> Recent
        {
            get { return mRecent; }
            set { mRecent = value; }
        }

        #endregion Properties

        #region public methods

        public override void Load(int primaryKey)
        {
        }

        /// <summary>
        /// Applies the same defaults as the favorites handler: intMenuID null or -1 becomes null,
        /// and intSort is the current maximum plus one.
        /// </summary>
        protected override void BRLCore_EntityChanging(object sender, EntityChangingEventArgs e)
        {
            base.BRLCore_EntityChanging(sender, e);

            // new row added
            if (e.Action == EntityAction.Add)
            {
               // set default values
                (e.Entity as tblSMMenuRecent).intMenuID = DefaultValue.intMenuID == null || DefaultValue.intMenuID == -1 ? null : DefaultValue.intMenuID;
                (e.Entity as tblSMMenuRecent).intParentID = 0;
                (e.Entity as tblSMMenuRecent).intSort = (int)EntityResult.Max(p => p.intSort).IsNull(0) + 1;
                (e.Entity as tblSMMenuRecent).intUserID = User.UserID;
                (e.Entity as tblSMMenuRecent).strName = DefaultValue.strName;
                (e.Entity as tblSMMenuRecent).strType = DefaultValue.strType;
                
            }

        }

        public override void Load()
        {
            // Eager-loads the menu list and its user menus, but unlike MenuFavoritesBRL.Load it
            // applies no intUserID filter, so rows for every user are loaded.
            var q = ContextManager.BaseQuery
                .Include("tblSMSecurityMenuList.tblSMSecurityUserMenus");

            base.Load(q);
        }

        #endregion public methods
        
    }
}
