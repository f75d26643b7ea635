/*
 * Defines an Entity Framework Code First context that DevForce links to a named data source and
 * that exposes a large group of entity sets. The constructor hands its connection argument to the
 * base context. Model building removes DevForce's aspect type from the mapping. The DbSet
 * properties then give the entity types the model is built from.
 */
namespace braneTra.Model
{
    using System.Data.Entity;
    using IdeaBlade.EntityModel;

    /// <summary>
    /// The DevForce data source key ties this context to the "braneTraGlobalEntities" key, which
    /// DevForce uses to choose the connection for these entities.
    /// </summary>
    [DataSourceKeyName("braneTraGlobalEntities")]
    public class GlobalDBContext: DbContext
    {
        /// <summary>
        /// The argument goes unchanged to the DbContext constructor, which reads it as either a
        /// connection string name from configuration or a full connection string, so each instance
        /// can point at a different database.
        /// </summary>
        public GlobalDBContext(string connection = null)
            : base(connection)
        {
        }

        /// <summary>
        /// Entity Framework runs this when it first builds the model for this context type and
        /// caches the result for later instances, so changes here take effect only after the
        /// process restarts.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Keeps Code First conventions from mapping DevForce's EntityAspect type should an
            // entity expose it as a property, since that type is DevForce bookkeeping and not
            // stored data.
            modelBuilder.Ignore<IdeaBlade.EntityModel.EntityAspect>();
        }

        /// <summary>
        /// DbContext sets each DbSet property when it is constructed and adds the property's type
        /// to the model. Queries use the property name, while table names come from the mapping or
        /// the conventions.
        /// </summary>
        public DbSet<tblSMCity> tblSMCities { get; set; }
        public DbSet<tblSMCompanySetup> tblSMCompanySetups { get; set; }
        public DbSet<tblSMCountry> tblSMCountries { get; set; }
        public DbSet<tblSMCurrency> tblSMCurrencies { get; set; }
        public DbSet<tblSMCurrencyDetail> tblSMCurrencyDetails { get; set; }
        public DbSet<tblSMImageFile> tblSMImageFiles { get; set; }
        /// <summary>
        /// Each menu set maps a separate type. Adding or removing a set here changes the model, so
        /// the database schema must match it again.
        /// </summary>
        public DbSet<tblSMMenuFavorite> tblSMMenuFavorites { get; set; }
        public DbSet<tblSMMenuPreference> tblSMMenuPreferences { get; set; }
        public DbSet<tblSMMenuRecent> tblSMMenuRecents { get; set; }
        public DbSet<tblSMMenuReport> tblSMMenuReports { get; set; }
        public DbSet<tblSMPreferencesCompany> tblSMPreferencesCompanies { get; set; }
        public DbSet<tblSMPreferencesUser> tblSMPreferencesUsers { get; set; }
        public DbSet<tblSMProduct> tblSMProducts { get; set; }
        public DbSet<tblSMSearch> tblSMSearches { get; set; }
        public DbSet<tblSMSearchDefaultField> tblSMSearchDefaultFields { get; set; }
        public DbSet<tblSMSearchDefaultFilter> tblSMSearchDefaultFilters { get; set; }
        public DbSet<tblSMSearchDefaultGroup> tblSMSearchDefaultGroups { get; set; }
        public DbSet<tblSMSearchDetail> tblSMSearchDetails { get; set; }
        public DbSet<tblSMSearchLockedField> tblSMSearchLockedFields { get; set; }
        public DbSet<tblSMSearchMatching> tblSMSearchMatchings { get; set; }
        public DbSet<tblSMSearchSavedSearch> tblSMSearchSavedSearches { get; set; }
        public DbSet<tblSMSearchSorting> tblSMSearchSortings { get; set; }
        /// <summary>
        /// The security sets follow. Their order in the class has no effect on the mapping, so new
        /// sets can be placed by name.
        /// </summary>
        public DbSet<tblSMSecurityControlList> tblSMSecurityControlLists { get; set; }
        public DbSet<tblSMSecurityFormList> tblSMSecurityFormLists { get; set; }
        public DbSet<tblSMSecurityMenuList> tblSMSecurityMenuLists { get; set; }
        public DbSet<tblSMSecurityMenuUser> tblSMSecurityMenuUsers { get; set; }
        public DbSet<tblSMSecurityMenuUserDetail> tblSMSecurityMenuUserDetails { get; set; }
        public DbSet<tblSMSecurityModuleList> tblSMSecurityModuleLists { get; set; }
        public DbSet<tblSMSecurityPermissionGroup> tblSMSecurityPermissionGroups { get; set; }
        public DbSet<tblSMSecurityPermissionGroupControl> tblSMSecurityPermissionGroupControls { get; set; }
        public DbSet<tblSMSecurityPermissionGroupForm> tblSMSecurityPermissionGroupForms { get; set; }
        public DbSet<tblSMSecurityPermissionGroupMenu> tblSMSecurityPermissionGroupMenus { get; set; }
        public DbSet<tblSMSecurityPolicy> tblSMSecurityPolicies { get; set; }
        public DbSet<tblSMSecurityPolicyGroup> tblSMSecurityPolicyGroups { get; set; }
        public DbSet<tblSMSecurityReportList> tblSMSecurityReportLists { get; set; }
        public DbSet<tblSMSecurityUser> tblSMSecurityUsers { get; set; }
        public DbSet<tblSMSecurityUserControl> tblSMSecurityUserControls { get; set; }
        public DbSet<tblSMSecurityUserDefault> tblSMSecurityUserDefaults { get; set; }
        public DbSet<tblSMSecurityUserForm> tblSMSecurityUserForms { get; set; }
        public DbSet<tblSMSecurityUserGroup> tblSMSecurityUserGroups { get; set; }
        public DbSet<tblSMSecurityUserGroupControl> tblSMSecurityUserGroupControls { get; set; }
        public DbSet<tblSMSecurityUserGroupForm> tblSMSecurityUserGroupForms { get; set; }
        public DbSet<tblSMSecurityUserGroupMenu> tblSMSecurityUserGroupMenus { get; set; }
        public DbSet<tblSMSecurityUserMenu> tblSMSecurityUserMenus { get; set; }
        public DbSet<tblSMSecurityUserRequired> tblSMSecurityUserRequireds { get; set; }
        /// <summary>
        /// Removing one of these properties drops its type from the model only when no other mapped
        /// type refers to it.
        /// </summary>
        public DbSet<tblSMShipVia> tblSMShipVias { get; set; }
        public DbSet<tblSMState> tblSMStates { get; set; }
        public DbSet<tblSMTerm> tblSMTerms { get; set; }
        public DbSet<tblSMZipCode> tblSMZipCodes { get; set; }
    }
}
