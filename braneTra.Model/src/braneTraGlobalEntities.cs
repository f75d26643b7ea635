/*
 * Subclasses the IdeaBlade EntityManager to expose one EntityQuery property per braneTra.Model
 * entity type. Each property is a plain read/write wrapper over a private field of the same type.
 * No code in the class fills those fields, so a property returns null until a caller assigns it,
 * and every later reader on that instance gets back whatever was assigned. Each constructor
 * forwards its arguments to the matching base constructor and then replaces the static
 * TransactionSettings.Default. Creating any instance therefore changes the default transaction
 * settings for all code that reads them afterwards.
 */
using IdeaBlade.EntityModel;

namespace braneTra.Model {
  /// <summary>
  /// This is the default IdeaBlade EntityManager subclass that contains the property accessors
  /// corresponding to your edmx's conceptual model.  
  /// </summary>
  public class braneTraGlobalEntities: EntityManager {
    #region Entity Set Property Accessors
    /// <summary>
    /// Each entity-set accessor below has this shape. The getter returns the private field, and the
    /// setter overwrites it with no check, event or copy. Null is accepted, and a later get returns
    /// exactly the object stored. Nothing in the class assigns the field, so reading before any set
    /// yields null.
    /// </summary>
    public IdeaBlade.EntityModel.EntityQuery<tblSMCity> tblSMCities {
      get {
        // Returns the stored reference itself; reading the property neither builds nor runs a
        // query.
        return _tblSMCities;
      }
      set {
        // Replacing the query here affects every caller that reads tblSMCities afterwards on this
        // manager instance, since they all share the one field. Separate braneTraGlobalEntities
        // instances keep separate fields.
        _tblSMCities = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMCompanySetup> tblSMCompanySetups {
      get {
        return _tblSMCompanySetups;
      }
      set {
        _tblSMCompanySetups = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMCountry> tblSMCountries {
      get {
        return _tblSMCountries;
      }
      set {
        _tblSMCountries = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMCurrency> tblSMCurrencies {
      get {
        return _tblSMCurrencies;
      }
      set {
        _tblSMCurrencies = value;
      }
    }
    /// <summary>
    /// Property and field names are the entity type name pluralized, and the field repeats the
    /// property name with a leading underscore. A new entity set needs both halves with the same
    /// generic argument, or the accessor will not compile.
    /// </summary>
    public IdeaBlade.EntityModel.EntityQuery<tblSMCurrencyDetail> tblSMCurrencyDetails {
      get {
        return _tblSMCurrencyDetails;
      }
      set {
        _tblSMCurrencyDetails = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMImageFile> tblSMImageFiles {
      get {
        return _tblSMImageFiles;
      }
      set {
        _tblSMImageFiles = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMMenuFavorite> tblSMMenuFavorites {
      get {
        return _tblSMMenuFavorites;
      }
      set {
        _tblSMMenuFavorites = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMMenuPreference> tblSMMenuPreferences {
      get {
        return _tblSMMenuPreferences;
      }
      set {
        _tblSMMenuPreferences = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMMenuRecent> tblSMMenuRecents {
      get {
        return _tblSMMenuRecents;
      }
      set {
        _tblSMMenuRecents = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMMenuReport> tblSMMenuReports {
      get {
        return _tblSMMenuReports;
      }
      set {
        _tblSMMenuReports = value;
      }
    }
    /// <summary>
    /// Pluralization follows English spelling rather than a fixed suffix (Company becomes
    /// Companies, Search becomes Searches), so the field name must be spelled exactly like the one
    /// the accessor reads and writes.
    /// </summary>
    public IdeaBlade.EntityModel.EntityQuery<tblSMPreferencesCompany> tblSMPreferencesCompanies {
      get {
        return _tblSMPreferencesCompanies;
      }
      set {
        _tblSMPreferencesCompanies = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMPreferencesUser> tblSMPreferencesUsers {
      get {
        return _tblSMPreferencesUsers;
      }
      set {
        _tblSMPreferencesUsers = value;
      }
    }
    /// <summary>
    /// The accessor types use the unqualified entity name, while the fields spell out
    /// braneTra.Model. Both denote the same type because the class sits in that namespace, so get
    /// and set need no conversion.
    /// </summary>
    public IdeaBlade.EntityModel.EntityQuery<tblSMProduct> tblSMProducts {
      get {
        return _tblSMProducts;
      }
      set {
        _tblSMProducts = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSearch> tblSMSearches {
      get {
        return _tblSMSearches;
      }
      set {
        _tblSMSearches = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSearchDefaultField> tblSMSearchDefaultFields {
      get {
        return _tblSMSearchDefaultFields;
      }
      set {
        _tblSMSearchDefaultFields = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSearchDefaultFilter> tblSMSearchDefaultFilters {
      get {
        return _tblSMSearchDefaultFilters;
      }
      set {
        _tblSMSearchDefaultFilters = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSearchDefaultGroup> tblSMSearchDefaultGroups {
      get {
        return _tblSMSearchDefaultGroups;
      }
      set {
        _tblSMSearchDefaultGroups = value;
      }
    }
    /// <summary>
    /// The setter accepts any EntityQuery of the matching element type, so a caller can swap in a
    /// different query. Later readers of the property then get that replacement, not a fresh query.
    /// </summary>
    public IdeaBlade.EntityModel.EntityQuery<tblSMSearchDetail> tblSMSearchDetails {
      get {
        return _tblSMSearchDetails;
      }
      set {
        _tblSMSearchDetails = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSearchLockedField> tblSMSearchLockedFields {
      get {
        return _tblSMSearchLockedFields;
      }
      set {
        _tblSMSearchLockedFields = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSearchMatching> tblSMSearchMatchings {
      get {
        return _tblSMSearchMatchings;
      }
      set {
        _tblSMSearchMatchings = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSearchSavedSearch> tblSMSearchSavedSearches {
      get {
        return _tblSMSearchSavedSearches;
      }
      set {
        _tblSMSearchSavedSearches = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSearchSorting> tblSMSearchSortings {
      get {
        return _tblSMSearchSortings;
      }
      set {
        _tblSMSearchSortings = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSecurityControlList> tblSMSecurityControlLists {
      get {
        return _tblSMSecurityControlLists;
      }
      set {
        _tblSMSecurityControlLists = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSecurityFormList> tblSMSecurityFormLists {
      get {
        return _tblSMSecurityFormLists;
      }
      set {
        _tblSMSecurityFormLists = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSecurityMenuList> tblSMSecurityMenuLists {
      get {
        return _tblSMSecurityMenuLists;
      }
      set {
        _tblSMSecurityMenuLists = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSecurityMenuUser> tblSMSecurityMenuUsers {
      get {
        return _tblSMSecurityMenuUsers;
      }
      set {
        _tblSMSecurityMenuUsers = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSecurityMenuUserDetail> tblSMSecurityMenuUserDetails {
      get {
        return _tblSMSecurityMenuUserDetails;
      }
      set {
        _tblSMSecurityMenuUserDetails = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSecurityModuleList> tblSMSecurityModuleLists {
      get {
        return _tblSMSecurityModuleLists;
      }
      set {
        _tblSMSecurityModuleLists = value;
      }
    }
    /// <summary>
    /// Although the security-related sets sit together by name, the manager keeps no link between
    /// their queries. Each property stands alone, and setting one leaves the others untouched.
    /// </summary>
    public IdeaBlade.EntityModel.EntityQuery<tblSMSecurityPermissionGroup> tblSMSecurityPermissionGroups {
      get {
        return _tblSMSecurityPermissionGroups;
      }
      set {
        _tblSMSecurityPermissionGroups = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSecurityPermissionGroupControl> tblSMSecurityPermissionGroupControls {
      get {
        return _tblSMSecurityPermissionGroupControls;
      }
      set {
        _tblSMSecurityPermissionGroupControls = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSecurityPermissionGroupForm> tblSMSecurityPermissionGroupForms {
      get {
        return _tblSMSecurityPermissionGroupForms;
      }
      set {
        _tblSMSecurityPermissionGroupForms = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSecurityPermissionGroupMenu> tblSMSecurityPermissionGroupMenus {
      get {
        return _tblSMSecurityPermissionGroupMenus;
      }
      set {
        _tblSMSecurityPermissionGroupMenus = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSecurityPolicy> tblSMSecurityPolicies {
      get {
        return _tblSMSecurityPolicies;
      }
      set {
        _tblSMSecurityPolicies = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSecurityPolicyGroup> tblSMSecurityPolicyGroups {
      get {
        return _tblSMSecurityPolicyGroups;
      }
      set {
        _tblSMSecurityPolicyGroups = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSecurityReportList> tblSMSecurityReportLists {
      get {
        return _tblSMSecurityReportLists;
      }
      set {
        _tblSMSecurityReportLists = value;
      }
    }
    /// <summary>
    /// There is no change detection, so assigning the same reference again leaves the field as it
    /// was and raises nothing.
    /// </summary>
    public IdeaBlade.EntityModel.EntityQuery<tblSMSecurityUser> tblSMSecurityUsers {
      get {
        return _tblSMSecurityUsers;
      }
      set {
        _tblSMSecurityUsers = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSecurityUserControl> tblSMSecurityUserControls {
      get {
        return _tblSMSecurityUserControls;
      }
      set {
        _tblSMSecurityUserControls = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSecurityUserDefault> tblSMSecurityUserDefaults {
      get {
        return _tblSMSecurityUserDefaults;
      }
      set {
        _tblSMSecurityUserDefaults = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSecurityUserForm> tblSMSecurityUserForms {
      get {
        return _tblSMSecurityUserForms;
      }
      set {
        _tblSMSecurityUserForms = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSecurityUserGroup> tblSMSecurityUserGroups {
      get {
        return _tblSMSecurityUserGroups;
      }
      set {
        _tblSMSecurityUserGroups = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSecurityUserGroupControl> tblSMSecurityUserGroupControls {
      get {
        return _tblSMSecurityUserGroupControls;
      }
      set {
        _tblSMSecurityUserGroupControls = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSecurityUserGroupForm> tblSMSecurityUserGroupForms {
      get {
        return _tblSMSecurityUserGroupForms;
      }
      set {
        _tblSMSecurityUserGroupForms = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSecurityUserGroupMenu> tblSMSecurityUserGroupMenus {
      get {
        return _tblSMSecurityUserGroupMenus;
      }
      set {
        _tblSMSecurityUserGroupMenus = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMSecurityUserMenu> tblSMSecurityUserMenus {
      get {
        return _tblSMSecurityUserMenus;
      }
      set {
        _tblSMSecurityUserMenus = value;
      }
    }
    /// <summary>
    /// Forms such as Requireds and ShipVias come from appending to the type name mechanically.
    /// These exact spellings are the public member names, so renaming one changes the class's
    /// surface.
    /// </summary>
    public IdeaBlade.EntityModel.EntityQuery<tblSMSecurityUserRequired> tblSMSecurityUserRequireds {
      get {
        return _tblSMSecurityUserRequireds;
      }
      set {
        _tblSMSecurityUserRequireds = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMShipVia> tblSMShipVias {
      get {
        return _tblSMShipVias;
      }
      set {
        _tblSMShipVias = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMState> tblSMStates {
      get {
        return _tblSMStates;
      }
      set {
        _tblSMStates = value;
      }
    }
    public IdeaBlade.EntityModel.EntityQuery<tblSMTerm> tblSMTerms {
      get {
        return _tblSMTerms;
      }
      set {
        _tblSMTerms = value;
      }
    }
    /// <summary>
    /// Last entity-set accessor. The property order matches the field order in the Private Data
    /// Members region, which keeps the two lists easy to check against each other.
    /// </summary>
    public IdeaBlade.EntityModel.EntityQuery<tblSMZipCode> tblSMZipCodes {
      get {
        return _tblSMZipCodes;
      }
      set {
        _tblSMZipCodes = value;
      }
    }
    #endregion

    #region Constructors
    /// <summary>
    /// A parameterless call (new braneTraGlobalEntities()) lands here with shouldConnect true, no
    /// data source extension, the default entity service and no composition context name, all
    /// passed straight to the base constructor. After the base call, the default transaction
    /// settings are rebuilt from their own current IsolationLevel and Timeout, with only the third
    /// argument forced to false. Because the first two are copied from the existing default, a
    /// second manager writes back the same values, and an isolation level or timeout set beforehand
    /// survives. The assignment swaps in a new object and does not alter the old one.
    /// </summary>
    public braneTraGlobalEntities(bool shouldConnect = true, string dataSourceExtension = null, EntityServiceOption entityServiceOption = EntityServiceOption.UseDefaultService, string compositionContextName = null): base(shouldConnect, dataSourceExtension, entityServiceOption, compositionContextName) {
      // force oversized transactions should be set to false when disconnected or with Sql2005
      TransactionSettings.Default = new TransactionSettings(TransactionSettings.Default.IsolationLevel, TransactionSettings.Default.Timeout, false);
    }
    
    /// <summary>
    /// Passes an existing EntityManagerContext to the base unchanged. The transaction-settings
    /// rewrite that follows is the same in all four constructors, so it happens whichever overload
    /// builds the manager. A call like new braneTraGlobalEntities(existingManager) does not come
    /// here. With one EntityManager argument, C# picks the overload whose context parameter
    /// defaults to null, because the overload taking shouldConnect needs that bool.
    /// </summary>
    public braneTraGlobalEntities(EntityManagerContext entityManagerContext): base(entityManagerContext) {
      // force oversized transactions should be set to false when disconnected or with Sql2005
      TransactionSettings.Default = new TransactionSettings(TransactionSettings.Default.IsolationLevel, TransactionSettings.Default.Timeout, false);
    }
    
    /// <summary>
    /// This constructor is useful when clients wish to work with their own instances of EntityManager instead of relying upon the client cache.
    /// </summary>
    public braneTraGlobalEntities(EntityManager entityManager, bool shouldConnect, string dataSourceExtension = null, EntityServiceOption entityServiceOption = EntityServiceOption.UseDefaultService, string compositionContextName = null): base(entityManager, shouldConnect, dataSourceExtension, entityServiceOption, compositionContextName) {
      // force oversized transactions should be set to false when disconnected or with Sql2005
      TransactionSettings.Default = new TransactionSettings(TransactionSettings.Default.IsolationLevel, TransactionSettings.Default.Timeout, false);
    }
    
    /// <summary>
    /// This constructor should be used when you wish to have multiple instances of the EntityManager within the same CompositionContainer.
    /// </summary>
    public braneTraGlobalEntities(EntityManager entityManager, EntityManagerContext entityManagerContext = null): base(entityManager, entityManagerContext) {
      // force oversized transactions should be set to false when disconnected or with Sql2005
      TransactionSettings.Default = new TransactionSettings(TransactionSettings.Default.IsolationLevel, TransactionSettings.Default.Timeout, false);
    }
    #endregion

    #region Private Data Members
    /// <summary>
    /// Backing fields for the accessors above, one per entity type. They have no initializer, so
    /// each starts as null and changes only through its property's setter. They are instance
    /// fields, not shared between managers.
    /// </summary>
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMCity> _tblSMCities;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMCompanySetup> _tblSMCompanySetups;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMCountry> _tblSMCountries;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMCurrency> _tblSMCurrencies;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMCurrencyDetail> _tblSMCurrencyDetails;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMImageFile> _tblSMImageFiles;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMMenuFavorite> _tblSMMenuFavorites;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMMenuPreference> _tblSMMenuPreferences;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMMenuRecent> _tblSMMenuRecents;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMMenuReport> _tblSMMenuReports;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMPreferencesCompany> _tblSMPreferencesCompanies;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMPreferencesUser> _tblSMPreferencesUsers;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMProduct> _tblSMProducts;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSearch> _tblSMSearches;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSearchDefaultField> _tblSMSearchDefaultFields;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSearchDefaultFilter> _tblSMSearchDefaultFilters;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSearchDefaultGroup> _tblSMSearchDefaultGroups;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSearchDetail> _tblSMSearchDetails;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSearchLockedField> _tblSMSearchLockedFields;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSearchMatching> _tblSMSearchMatchings;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSearchSavedSearch> _tblSMSearchSavedSearches;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSearchSorting> _tblSMSearchSortings;
    /// <summary>
    /// The security fields follow the same naming and ordering as their properties. Keep that
    /// alignment when inserting a new security entity set so the two regions stay easy to compare.
    /// </summary>
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSecurityControlList> _tblSMSecurityControlLists;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSecurityFormList> _tblSMSecurityFormLists;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSecurityMenuList> _tblSMSecurityMenuLists;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSecurityMenuUser> _tblSMSecurityMenuUsers;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSecurityMenuUserDetail> _tblSMSecurityMenuUserDetails;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSecurityModuleList> _tblSMSecurityModuleLists;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSecurityPermissionGroup> _tblSMSecurityPermissionGroups;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSecurityPermissionGroupControl> _tblSMSecurityPermissionGroupControls;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSecurityPermissionGroupForm> _tblSMSecurityPermissionGroupForms;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSecurityPermissionGroupMenu> _tblSMSecurityPermissionGroupMenus;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSecurityPolicy> _tblSMSecurityPolicies;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSecurityPolicyGroup> _tblSMSecurityPolicyGroups;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSecurityReportList> _tblSMSecurityReportLists;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSecurityUser> _tblSMSecurityUsers;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSecurityUserControl> _tblSMSecurityUserControls;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSecurityUserDefault> _tblSMSecurityUserDefaults;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSecurityUserForm> _tblSMSecurityUserForms;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSecurityUserGroup> _tblSMSecurityUserGroups;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSecurityUserGroupControl> _tblSMSecurityUserGroupControls;
    /// <summary>
    /// Like every field here, it is reached only through its property. Renaming it requires editing
    /// both the getter and the setter of tblSMSecurityUserGroupForms.
    /// </summary>
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSecurityUserGroupForm> _tblSMSecurityUserGroupForms;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSecurityUserGroupMenu> _tblSMSecurityUserGroupMenus;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSecurityUserMenu> _tblSMSecurityUserMenus;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMSecurityUserRequired> _tblSMSecurityUserRequireds;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMShipVia> _tblSMShipVias;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMState> _tblSMStates;
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMTerm> _tblSMTerms;
    /// <summary>
    /// Last field. Its type must match the tblSMZipCodes property exactly, since the getter returns
    /// it and the setter stores into it without conversion.
    /// </summary>
    private IdeaBlade.EntityModel.EntityQuery<braneTra.Model.tblSMZipCode> _tblSMZipCodes;
    #endregion
  }
}
