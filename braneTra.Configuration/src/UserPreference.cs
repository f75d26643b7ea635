/*
 * Keeps user preferences in static fields that the whole process shares. Each preference is
 * exposed twice. A static property lets code read and write the value directly. An
 * underscore-prefixed instance property forwards its getter and setter to that static property and
 * carries component-model attributes, so a property grid bound to any UserPreference object lists
 * it by category under a friendly name, and edits made in the grid land in the shared statics.
 * Nothing in this class loads, saves or validates a value, so each one keeps its type default
 * (false, zero, null or DateTime.MinValue) until some caller assigns it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;

namespace braneTra.Configuration
{
    /// <summary>
    /// The class declares no instance fields, so every object of it is only a view onto the same
    /// static values. Creating a second instance neither resets nor copies anything, and a change
    /// made through one instance is seen at once through every other instance and through the
    /// static properties. Code that only needs to read a preference can use the static member
    /// without constructing an object.
    /// </summary>
    public class UserPreference
    {
        #region Setup

        /// <summary>
        /// Shared backing field for the business date. It holds DateTime.MinValue until assigned,
        /// because that is the default of a static DateTime field.
        /// </summary>
        private static DateTime _businessDate;
        /// <summary>
        /// Only this instance property is seen by a property grid, because the component model
        /// lists public instance properties and never static ones. Browsable(true) makes it listed,
        /// Category("Setup") places it in the Setup group when the grid is categorized, and
        /// DisplayName replaces the raw member name with the label shown.
        /// </summary>
        [Browsable(true)]
        [Category("Setup")]
        [DisplayName("Business Date")]
        [Description("Business Date of the system")]
        public DateTime _BusinessDate
        {
            // The getter goes through the static property rather than the field, so grid edits and
            // direct code calls share one accessor path.
            get { return BusinessDate; }
            set { BusinessDate = value; }
        }
        /// <summary>
        /// This is a pure pass-through to the field with no checks. Any DateTime is stored exactly
        /// as given, including MinValue or one that carries a time of day.
        /// </summary>
        public static DateTime BusinessDate
        {
            get { return _businessDate; }
            set { _businessDate = value; }
        }

        /// <summary>
        /// Defaults to false, so this option is off until something assigns it. The same default
        /// holds for every bool preference below.
        /// </summary>
        private static bool _allowBusinessDate;
        [Browsable(true)]
        [Category("Setup")]
        [DisplayName("Allow Business Date")]
        [Description("Allow the User to use the business date for the transaction")]
        public bool _AllowBusinessDate
        {
            // Reading through an instance returns the same value as reading
            // UserPreference.AllowBusinessDate directly, because both end at one static field.
            get { return AllowBusinessDate; }
            set { AllowBusinessDate = value; }
        }
        public static bool AllowBusinessDate
        {
            get { return _allowBusinessDate; }
            set { _allowBusinessDate = value; }
        }

        /// <summary>
        /// This flag is independent of AllowBusinessDate. Setting one does not change the other, so
        /// both can be true, both false, or either one alone.
        /// </summary>
        private static bool _updateBusinessDate;
        [Browsable(true)]
        [Category("Setup")]
        [DisplayName("Update Business Date")]
        [Description("Allow the User to update the business date for the transaction")]
        public bool _UpdateBusinessDate
        {
            get { return UpdateBusinessDate; }
            set { UpdateBusinessDate = value; }
        }
        public static bool UpdateBusinessDate
        {
            get { return _updateBusinessDate; }
            set { _updateBusinessDate = value; }
        }

        /// <summary>
        /// Holds the default value of MapService until assigned. A set replaces the value for the
        /// whole process, not for one instance.
        /// </summary>
        private static MapService _mapService;
        [Browsable(true)]
        [Category("Setup")]
        [DisplayName("Map Service")]
        [Description("This will allow you to find your location")]
        public MapService _MapService
        {
            // The instance property and the static property share the name MapService with the
            // type, and the static property here returns the field _mapService.
            get { return MapService; }
            set { MapService = value; }
        }
        public static MapService MapService
        {
            get { return _mapService; }
            set { _mapService = value; }
        }

        /// <summary>
        /// The field is spelled with a lowercase w (_keepworkflowsVisible), while the public names
        /// are KeepWorkflowsVisible and _KeepWorkflowsVisible. Code that looks up the field by name
        /// must use that exact casing.
        /// </summary>
        private static bool _keepworkflowsVisible;
        [Browsable(true)]
        [Category("Setup")]
        [DisplayName("Keep Workflows Visible")]
        [Description("This will show/hide the Workflows")]
        public bool _KeepWorkflowsVisible
        {
            get { return KeepWorkflowsVisible; }
            set { KeepWorkflowsVisible = value; }
        }
        public static bool KeepWorkflowsVisible
        {
            get { return _keepworkflowsVisible; }
            set { _keepworkflowsVisible = value; }
        }

        /// <summary>
        /// String preferences start as null, not as an empty string. Code that compares, splits or
        /// uses the tab name must handle null until a value has been assigned.
        /// </summary>
        private static string _defaultStartMenuTab;
        [Browsable(true)]
        [Category("Setup")]
        [DisplayName("Default Start Menu Tab")]
        [Description("Default tab of the Start Menu")]
        public string _DefaultStartMenuTab
        {
            get { return DefaultStartMenuTab; }
            set { DefaultStartMenuTab = value; }
        }
        public static string DefaultStartMenuTab
        {
            get { return _defaultStartMenuTab; }
            set { _defaultStartMenuTab = value; }
        }

        /// <summary>
        /// Like the flags before it, this is read and written through the same two-level
        /// forwarding. A grid edit of _KeepFindForm changes KeepFindForm for every caller at once.
        /// </summary>
        private static bool _keepFindForm;
        [Browsable(true)]
        [Category("Setup")]
        [DisplayName("Keep Find Form")]
        [Description("This option will keep the Find Form open after selecting a record")]
        public bool _KeepFindForm
        {
            get { return KeepFindForm; }
            set { KeepFindForm = value; }
        }
        public static bool KeepFindForm
        {
            get { return _keepFindForm; }
            set { _keepFindForm = value; }
        }

        /// <summary>
        /// The entry has an empty Description, so the grid's description pane shows no text for it.
        /// The same is true of every other property in the class whose Description is empty or
        /// absent.
        /// </summary>
        private static bool _autosaveRecord;
        [Browsable(true)]
        [Category("Setup")]
        [DisplayName("Auto Save Record")]
        [Description("")]
        public bool _AutoSaveRecord
        {
            get { return AutoSaveRecord; }
            set { AutoSaveRecord = value; }
        }
        public static bool AutoSaveRecord
        {
            get { return _autosaveRecord; }
            set { _autosaveRecord = value; }
        }

        /// <summary>
        /// This is a plain bool with a false default. The class attaches no behaviour to it beyond
        /// storing the value.
        /// </summary>
        private static bool _newCustomer;
        [Browsable(true)]
        [Category("Setup")]
        [DisplayName("New Customer")]
        [Description("")]
        public bool _NewCustomer
        {
            get { return NewCustomer; }
            set { NewCustomer = value; }
        }
        public static bool NewCustomer
        {
            get { return _newCustomer; }
            set { _newCustomer = value; }
        }

        /// <summary>
        /// Defaults to false. Nothing here ties it to other preferences, so it is read on its own
        /// by whatever code consults it.
        /// </summary>
        private static bool _useReorderPoint;
        [Browsable(true)]
        [Category("Setup")]
        [DisplayName("Use Reorder Point")]
        [Description("")]
        public bool _UseReorderPoint
        {
            get { return UseReorderPoint; }
            set { UseReorderPoint = value; }
        }
        public static bool UseReorderPoint
        {
            get { return _useReorderPoint; }
            set { _useReorderPoint = value; }
        }
        #endregion

        #region System

        /// <summary>
        /// The System category starts here. It uses the same field, forwarding instance property
        /// and static property pattern, and Category("System") groups these entries together in the
        /// grid.
        /// </summary>
        private static bool _showCompanyNavigator;
        [Browsable(true)]
        [Category("System")]
        [DisplayName("Show Company Navigator")]
        [Description("")]
        public bool _ShowCompanyNavigator
        {
            get { return ShowCompanyNavigator; }
            set { ShowCompanyNavigator = value; }
        }
        public static bool ShowCompanyNavigator
        {
            get { return _showCompanyNavigator; }
            set { _showCompanyNavigator = value; }
        }

        /// <summary>
        /// Each startup flag in this group is a separate static bool. Setting
        /// ShowDashboardOnStartup has no effect on ShowAlarmsStartup or the other flags.
        /// </summary>
        private static bool _showDashboardOnStartup;
        [Browsable(true)]
        [Category("System")]
        [DisplayName("Show Dashboard On Startup")]
        [Description("")]
        public bool _ShowDashboardOnStartup
        {
            get { return ShowDashboardOnStartup; }
            set { ShowDashboardOnStartup = value; }
        }
        public static bool ShowDashboardOnStartup
        {
            get { return _showDashboardOnStartup; }
            set { _showDashboardOnStartup = value; }
        }

        private static bool _showAlarmsStartup;
        [Browsable(true)]
        [Category("System")]
        [DisplayName("Show Alarms Startup")]
        [Description("")]
        public bool _ShowAlarmsStartup
        {
            get { return ShowAlarmsStartup; }
            set { ShowAlarmsStartup = value; }
        }
        public static bool ShowAlarmsStartup
        {
            get { return _showAlarmsStartup; }
            set { _showAlarmsStartup = value; }
        }

        private static bool _reminderList;
        [Browsable(true)]
        [Category("System")]
        [DisplayName("Reminder List")]
        [Description("")]
        public bool _ReminderList
        {
            get { return ReminderList; }
            set { ReminderList = value; }
        }
        public static bool ReminderList
        {
            get { return _reminderList; }
            set { _reminderList = value; }
        }

        /// <summary>
        /// The field, both properties and the display name "Taskbar Message" all refer to one
        /// shared bool. The abbreviation appears only in the member names.
        /// </summary>
        private static bool _taskbarMsg;
        [Browsable(true)]
        [Category("System")]
        [DisplayName("Taskbar Message")]
        [Description("")]
        public bool _TaskbarMsg
        {
            get { return TaskbarMsg; }
            set { TaskbarMsg = value; }
        }
        public static bool TaskbarMsg
        {
            get { return _taskbarMsg; }
            set { _taskbarMsg = value; }
        }

        /// <summary>
        /// The color preferences are plain ints. This class applies no conversion or range check,
        /// so whatever integer is assigned is returned unchanged. Because the property type is int,
        /// the grid edits them as numbers rather than with a color picker.
        /// </summary>
        private static int _alternateRowColor;
        [Browsable(true)]
        [Category("System")]
        [DisplayName("Alternate Row Color")]
        [Description("")]
        public int _AlternateRowColor
        {
            get { return AlternateRowColor; }
            set { AlternateRowColor = value; }
        }
        public static int AlternateRowColor
        {
            get { return _alternateRowColor; }
            set { _alternateRowColor = value; }
        }

        /// <summary>
        /// Defaults to 0, the int default, until a caller assigns a value. The same holds for the
        /// other color ints in this group.
        /// </summary>
        private static int _disableBackColor;
        [Browsable(true)]
        [Category("System")]
        [DisplayName("Disable Back Color")]
        [Description("")]
        public int _DisableBackColor
        {
            get { return DisableBackColor; }
            set { DisableBackColor = value; }
        }
        public static int DisableBackColor
        {
            get { return _disableBackColor; }
            set { _disableBackColor = value; }
        }

        private static int _disableFontColor;
        [Browsable(true)]
        [Category("System")]
        [DisplayName("Disable Font Color")]
        [Description("")]
        public int _DisableFontColor
        {
            get { return DisableFontColor; }
            set { DisableFontColor = value; }
        }
        public static int DisableFontColor
        {
            get { return _disableFontColor; }
            set { _disableFontColor = value; }
        }

        /// <summary>
        /// The display name is "Multi - Currency Color" with spaces around the hyphen. The instance
        /// property is _MulticurrencyColor with a lowercase c, while the static property is
        /// MultiCurrencyColor. Name-based bindings must match each spelling exactly.
        /// </summary>
        private static int _multicurrencyColor;
        [Browsable(true)]
        [Category("System")]
        [DisplayName("Multi - Currency Color")]
        [Description("")]
        public int _MulticurrencyColor
        {
            get { return MultiCurrencyColor; }
            set { MultiCurrencyColor = value; }
        }
        public static int MultiCurrencyColor
        {
            get { return _multicurrencyColor; }
            set { _multicurrencyColor = value; }
        }

        /// <summary>
        /// The field uses a lowercase g (_savegridLayout), while the public members are
        /// SaveGridLayout and _SaveGridLayout.
        /// </summary>
        private static bool _savegridLayout;
        [Browsable(true)]
        [Category("System")]
        [DisplayName("Save Grid Layout")]
        [Description("")]
        public bool _SaveGridLayout
        {
            get { return SaveGridLayout; }
            set { SaveGridLayout = value; }
        }
        public static bool SaveGridLayout
        {
            get { return _savegridLayout; }
            set { _savegridLayout = value; }
        }

        /// <summary>
        /// This is a separate flag from SaveGridLayout. Each can be switched independently, and
        /// neither setter touches the other.
        /// </summary>
        private static bool _saveSizeLocation;
        [Browsable(true)]
        [Category("System")]
        [DisplayName("Save Size Location")]
        [Description("")]
        public bool _SaveSizeLocation
        {
            get { return SaveSizeLocation; }
            set { SaveSizeLocation = value; }
        }
        public static bool SaveSizeLocation
        {
            get { return _saveSizeLocation; }
            set { _saveSizeLocation = value; }
        }

        /// <summary>
        /// Same pass-through pattern with a false default. The setter stores the bool with no side
        /// effects.
        /// </summary>
        private static bool _controlAutoFill;
        [Browsable(true)]
        [Category("System")]
        [DisplayName("Control Auto Fill")]
        [Description("")]
        public bool _ControlAutoFill
        {
            get { return ControlAutoFill; }
            set { ControlAutoFill = value; }
        }
        public static bool ControlAutoFill
        {
            get { return _controlAutoFill; }
            set { _controlAutoFill = value; }
        }

        /// <summary>
        /// Customer and job default tabs are independent null-initialised strings. No list of valid
        /// tab names is checked here, so any text, including an empty string, is stored as given.
        /// </summary>
        private static string _customerDefaultTab;
        [Browsable(true)]
        [Category("System")]
        [DisplayName("Customer Default Tab")]
        [Description("")]
        public string _CustomerDefaultTab
        {
            get { return CustomerDefaultTab; }
            set { CustomerDefaultTab = value; }
        }
        public static string CustomerDefaultTab
        {
            get { return _customerDefaultTab; }
            set { _customerDefaultTab = value; }
        }

        /// <summary>
        /// Defaults to null. Assigning it through the grid or through the static property writes
        /// the same field.
        /// </summary>
        private static string _jobDefaultTab;
        [Browsable(true)]
        [Category("System")]
        [DisplayName("Job Default Tab")]
        [Description("")]
        public string _JobDefaultTab
        {
            get { return JobDefaultTab; }
            set { JobDefaultTab = value; }
        }
        public static string JobDefaultTab
        {
            get { return _jobDefaultTab; }
            set { _jobDefaultTab = value; }
        }

        /// <summary>
        /// Bindings that look up members by name must use BypassHypen and _BypassHypen exactly.
        /// </summary>
        private static bool _bypassHypen;
        /// <summary>
        /// The grid shows this flag under System with the label "Allow Bypass Hypen", while the
        /// member names omit "Allow".
        /// </summary>
        [Browsable(true)]
        [Category("System")]
        [DisplayName("Allow Bypass Hypen")]
        [Description("")]
        public bool _BypassHypen
        {
            get { return BypassHypen; }
            set { BypassHypen = value; }
        }
        public static bool BypassHypen
        {
            get { return _bypassHypen; }
            set { _bypassHypen = value; }
        }

        /// <summary>
        /// Starts as null like the other strings. The class does not check that the named column
        /// exists anywhere.
        /// </summary>
        private static string _defaultMatchCol;
        [Browsable(true)]
        [Category("System")]
        [DisplayName("Default Match Column")]
        [Description("")]
        public string _DefaultMatchCol
        {
            get { return DefaultMatchCol; }
            set { DefaultMatchCol = value; }
        }
        public static string DefaultMatchCol
        {
            get { return _defaultMatchCol; }
            set { _defaultMatchCol = value; }
        }

        #endregion

        #region Desktop

        /// <summary>
        /// The Desktop category starts here, and these entries are grouped under Desktop in the
        /// grid. EnableBackground is a separate flag from the background strings and image below,
        /// and setting it changes none of them.
        /// </summary>
        private static bool _enableBackground;
        [Browsable(true)]
        [Category("Desktop")]
        [DisplayName("Allow Background")]
        [Description("")]
        public bool _EnableBackground
        {
            get { return EnableBackground; }
            set { EnableBackground = value; }
        }
        public static bool EnableBackground
        {
            get { return _enableBackground; }
            set { _enableBackground = value; }
        }

        /// <summary>
        /// DesktopBackground, DesktopBackgroundCustom and BackgroundCustomImage are three separate
        /// fields. Setting one never updates the others, so a caller that uses more than one must
        /// keep them consistent itself.
        /// </summary>
        private static string _desktopBackground;
        [Browsable(true)]
        [Category("Desktop")]
        [DisplayName("Desktop Background")]
        [Description("")]
        public string _DesktopBackground
        {
            get { return DesktopBackground; }
            set { DesktopBackground = value; }
        }
        public static string DesktopBackground
        {
            get { return _desktopBackground; }
            set { _desktopBackground = value; }
        }

        private static string _desktopBackgroundCustom;
        [Browsable(true)]
        [Category("Desktop")]
        [DisplayName("Custom Desktop Background")]
        [Description("")]
        public string _DesktopBackgroundCustom
        {
            get { return DesktopBackgroundCustom; }
            set { DesktopBackgroundCustom = value; }
        }
        public static string DesktopBackgroundCustom
        {
            get { return _desktopBackgroundCustom; }
            set { _desktopBackgroundCustom = value; }
        }

        /// <summary>
        /// The setter is a plain assignment of the Image reference. Whoever assigned the image and
        /// every later reader therefore share one Image object, and replacing it here only swaps
        /// the reference held in the static field.
        /// </summary>
        private static Image _backgroundCustomImage;
        [Browsable(true)]
        [Category("Desktop")]
        [DisplayName("Custom Background Image")]
        [Description("")]
        public Image _BackgroundCustomImage
        {
            get { return BackgroundCustomImage; }
            set { BackgroundCustomImage = value; }
        }
        public static Image BackgroundCustomImage
        {
            get { return _backgroundCustomImage; }
            set { _backgroundCustomImage = value; }
        }

        /// <summary>
        /// This int has no bounds in this class. It is 0 until assigned, and a negative or very
        /// large count is stored and returned as given.
        /// </summary>
        private static int _defaultRecentMenuCount;
        [Browsable(true)]
        [Category("Desktop")]
        [DisplayName("Recent Menu Count")]
        [Description("")]
        public int _DefaultRecentMenuCount
        {
            get { return DefaultRecentMenuCount; }
            set { DefaultRecentMenuCount = value; }
        }
        public static int DefaultRecentMenuCount
        {
            get { return _defaultRecentMenuCount; }
            set { _defaultRecentMenuCount = value; }
        }   

        #endregion

        #region Themes

        /// <summary>
        /// Browsable(false) keeps this property out of the grid even though it has a category and
        /// display name. The grid shows _SystemTheme instead, under the same label "Look and Feel".
        /// The two values are independent, so editing the theme string in the grid leaves
        /// SystemLookAndFeel unchanged.
        /// </summary>
        private static LookAndFeel _systemLookAndFeel;
        [Browsable(false)]
        [Category("Themes")]
        [DisplayName("Look and Feel")]
        [Description("")]
        public LookAndFeel _SystemLookAndFeel
        {
            get { return SystemLookAndFeel; }
            set { SystemLookAndFeel = value; }
        }
        public static LookAndFeel SystemLookAndFeel
        {
            get { return _systemLookAndFeel; }
            set { _systemLookAndFeel = value; }
        }

        /// <summary>
        /// This is the Themes entry users actually see. Being a string, it appears in the grid as a
        /// free text field with no list of allowed values.
        /// </summary>
        private static string _systemTheme;
        [Browsable(true)]
        [Category("Themes")]
        [DisplayName("Look and Feel")]
        [Description("")]
        public string _SystemTheme
        {
            get { return SystemTheme; }
            set { SystemTheme = value; }
        }
        public static string SystemTheme
        {
            get { return _systemTheme; }
            set { _systemTheme = value; }
        }
        #endregion

        #region Printing

        /// <summary>
        /// The Printing category starts here. Each flag defaults to false, so these print options
        /// are off until assigned.
        /// </summary>
        private static bool _printCompanyHeader;
        [Browsable(true)]
        [Category("Printing")]
        [DisplayName("Allow Print Company Header")]
        [Description("")]
        public bool _PrintCompanyHeader
        {
            get { return PrintCompanyHeader; }
            set { PrintCompanyHeader = value; }
        }
        public static bool PrintCompanyHeader
        {
            get { return _printCompanyHeader; }
            set { _printCompanyHeader = value; }
        }

        private static bool _printBackground;
        [Browsable(true)]
        [Category("Printing")]
        [DisplayName("Allow Print Background")]
        [Description("")]
        public bool _PrintBackground
        {
            get { return PrintBackground; }
            set { PrintBackground = value; }
        }
        public static bool PrintBackground
        {
            get { return _printBackground; }
            set { _printBackground = value; }
        }

        private static bool _printChargeCard;
        [Browsable(true)]
        [Category("Printing")]
        [DisplayName("Allow Print Charge Card")]
        [Description("")]
        public bool _PrintChargeCard
        {
            get { return PrintChargeCard; }
            set { PrintChargeCard = value; }
        }
        public static bool PrintChargeCard
        {
            get { return _printChargeCard; }
            set { _printChargeCard = value; }
        }

        /// <summary>
        /// AutoClose sits in the Printing category and is labelled "Allow Auto Close" in the grid.
        /// </summary>
        private static bool _autoClose;
        [Browsable(true)]
        [Category("Printing")]
        [DisplayName("Allow Auto Close")]
        [Description("")]
        public bool _AutoClose
        {
            get { return AutoClose; }
            set { AutoClose = value; }
        }
        public static bool AutoClose
        {
            get { return _autoClose; }
            set { _autoClose = value; }
        }

        /// <summary>
        /// The sort setting is a free-form string that starts as null. No accepted values are
        /// enforced here.
        /// </summary>
        private static string _printTransactionSort;
        [Browsable(true)]
        [Category("Printing")]
        [DisplayName("Print Transaction Sort")]
        [Description("")]
        public string _PrintTransactionSort
        {
            get { return PrintTransactionSort; }
            set { PrintTransactionSort = value; }
        }
        public static string PrintTransactionSort
        {
            get { return _printTransactionSort; }
            set { _printTransactionSort = value; }
        }

        /// <summary>
        /// The instance property is _PosReport while the static property is POSReport. Reflection
        /// or binding code that pairs them by name must allow for the different casing.
        /// </summary>
        private static string _posReport;
        [Browsable(true)]
        [Category("Printing")]
        [DisplayName("POS Report")]
        [Description("")]
        public string _PosReport
        {
            get { return POSReport; }
            set { POSReport = value; }
        }
        public static string POSReport
        {
            get { return _posReport; }
            set { _posReport = value; }
        }

        /// <summary>
        /// The field is spelled _checkoverflowOnEntireSheet with a lowercase o. The public members
        /// use CheckOverflowOnEntireSheet.
        /// </summary>
        private static bool _checkoverflowOnEntireSheet;
        [Browsable(true)]
        [Category("Printing")]
        [DisplayName("Allow Check Overflow On Entire Sheet")]
        [Description("")]
        public bool _CheckOverflowOnEntireSheet
        {
            get { return CheckOverflowOnEntireSheet; }
            set { CheckOverflowOnEntireSheet = value; }
        }
        public static bool CheckOverflowOnEntireSheet
        {
            get { return _checkoverflowOnEntireSheet; }
            set { _checkoverflowOnEntireSheet = value; }
        }

        /// <summary>
        /// PreprintCheckPaper and PlainCheckPaper are two independent bools. Nothing here makes
        /// them mutually exclusive, so both can be true or both false at the same time.
        /// </summary>
        private static bool _preprintCheckPaper;
        [Browsable(true)]
        [Category("Printing")]
        [DisplayName("Allow Pre Print Check Paper")]
        [Description("")]
        public bool _PreprintCheckPaper
        {
            get { return PreprintCheckPaper; }
            set { PreprintCheckPaper = value; }
        }
        public static bool PreprintCheckPaper
        {
            get { return _preprintCheckPaper; }
            set { _preprintCheckPaper = value; }
        }

        private static bool _plainCheckPaper;
        [Browsable(true)]
        [Category("Printing")]
        [DisplayName("Plain Check Paper")]
        [Description("")]
        public bool _PlainCheckPaper
        {
            get { return PlainCheckPaper; }
            set { PlainCheckPaper = value; }
        }
        public static bool PlainCheckPaper
        {
            get { return _plainCheckPaper; }
            set { _plainCheckPaper = value; }
        }
        #endregion

        #region Day Planner

        /// <summary>
        /// Members in the Day Planner category carry no Description attribute, so the grid shows an
        /// empty description for them. The field is named _allowalarmServices, while the public
        /// names are AlarmServices and _AlarmServices.
        /// </summary>
        private static bool _allowalarmServices;

        [Browsable(true)]
        [Category("Day Planner")]
        [DisplayName("Alarm Services")]
        public bool _AlarmServices
        {
            get { return AlarmServices; }
            set { AlarmServices = value; }
        }
        public static bool AlarmServices
        {
            get { return _allowalarmServices; }
            set { _allowalarmServices = value; }
        }

        /// <summary>
        /// Defaults to false. This flag is independent of ShowTimeasClock, so either can be set
        /// without the other.
        /// </summary>
        private static bool _showStartTime;

        [Browsable(true)]
        [Category("Day Planner")]
        [DisplayName("Show Start Time")]
        public bool _ShowStartTime
        {
            get { return ShowStartTime; }
            set { ShowStartTime = value; }
        }
        public static bool ShowStartTime
        {
            get { return _showStartTime; }
            set { _showStartTime = value; }
        }

        /// <summary>
        /// The members spell "as" in lowercase (ShowTimeasClock), and the field uses
        /// _showTimeasClock. Name-based lookups must use those spellings.
        /// </summary>
        private static bool _showTimeasClock;

        [Browsable(true)]
        [Category("Day Planner")]
        [DisplayName("Show Time as Clock")]
        public bool _ShowTimeasClock
        {
            get { return ShowTimeasClock; }
            set { ShowTimeasClock = value; }
        }
        public static bool ShowTimeasClock
        {
            get { return _showTimeasClock; }
            set { _showTimeasClock = value; }
        }

        #endregion

        #region Email Setup

        /// <summary>
        /// The Email Setup category starts here. Its string members all start as null, and the
        /// class checks none of them for address, host or name format.
        /// </summary>
        private static string _smtpFromEmail;

        [Browsable(true)]
        [Category("Email Setup")]
        [DisplayName("SMTP From Email")]
        public string _SMTPFromEmail
        {
            get { return SMTPFromEmail; }
            set { SMTPFromEmail = value; }
        }
        public static string SMTPFromEmail
        {
            get { return _smtpFromEmail; }
            set { _smtpFromEmail = value; }
        }

        /// <summary>
        /// From name and from address are stored separately. One may be set while the other is
        /// still null.
        /// </summary>
        private static string _smtpFromName;

        [Browsable(true)]
        [Category("Email Setup")]
        [DisplayName("SMTP From Name")]
        public string _SMTPFromName
        {
            get { return SMTPFromName; }
            set { SMTPFromName = value; }
        }
        public static string SMTPFromName
        {
            get { return _smtpFromName; }
            set { _smtpFromName = value; }
        }

        /// <summary>
        /// The reply-to pair is independent of the from pair. Leaving these null does not make them
        /// fall back to SMTPFromEmail or SMTPFromName in this class.
        /// </summary>
        private static string _smtpReplyToEmail;

        [Browsable(true)]
        [Category("Email Setup")]
        [DisplayName("SMTP Reply To Email")]
        public string _SMTPReplyToEmail
        {
            get { return SMTPReplyToEmail; }
            set { SMTPReplyToEmail = value; }
        }
        public static string SMTPReplyToEmail
        {
            get { return _smtpReplyToEmail; }
            set { _smtpReplyToEmail = value; }
        }

        private static string _smtpReplyToName;

        [Browsable(true)]
        [Category("Email Setup")]
        [DisplayName("SMTP Reply To Name")]
        public string _SMTPReplyToName
        {
            get { return SMTPReplyToName; }
            set { SMTPReplyToName = value; }
        }
        public static string SMTPReplyToName
        {
            get { return _smtpReplyToName; }
            set { _smtpReplyToName = value; }
        }

        private static string _smtpServer;

        [Browsable(true)]
        [Category("Email Setup")]
        [DisplayName("SMTP Server")]
        public string _SMTPServer
        {
            get { return SMTPServer; }
            set { SMTPServer = value; }
        }
        public static string SMTPServer
        {
            get { return _smtpServer; }
            set { _smtpServer = value; }
        }

        /// <summary>
        /// The POP3 account, password and server are three separate string fields, each null until
        /// assigned.
        /// </summary>
        private static string _pop3Account;

        [Browsable(true)]
        [Category("Email Setup")]
        [DisplayName("POP3 Account")]
        public string _POP3Account
        {
            get { return POP3Account; }
            set { POP3Account = value; }
        }
        public static string POP3Account
        {
            get { return _pop3Account; }
            set { _pop3Account = value; }
        }

        private static string _pop3Password;

        [Browsable(true)]
        [Category("Email Setup")]
        [DisplayName("POP3 Password")]
        public string _POP3Password
        {
            get { return POP3Password; }
            set { POP3Password = value; }
        }
        public static string POP3Password
        {
            get { return _pop3Password; }
            set { _pop3Password = value; }
        }

        private static string _pop3Server;

        [Browsable(true)]
        [Category("Email Setup")]
        [DisplayName("POP3 Server")]
        public string _POP3Server
        {
            get { return POP3Server; }
            set { POP3Server = value; }
        }
        public static string POP3Server
        {
            get { return _pop3Server; }
            set { _pop3Server = value; }
        }

        /// <summary>
        /// Defaults to 0 and is not range-checked. The grid accepts any int here, including
        /// negative values or values above 65535.
        /// </summary>
        private static int _mailServerPort;

        [Browsable(true)]
        [Category("Email Setup")]
        [DisplayName("Mail Server Port")]
        public int _MailServerPort
        {
            get { return MailServerPort; }
            set { MailServerPort = value; }
        }
        public static int MailServerPort
        {
            get { return _mailServerPort; }
            set { _mailServerPort = value; }
        }

        /// <summary>
        /// SMTPAuthentication and UseSMTPSSL are independent flags. Turning one on does not change
        /// the other.
        /// </summary>
        private static bool _smtpAuthentication;

        [Browsable(true)]
        [Category("Email Setup")]
        [DisplayName("SMTP Authentication")]
        public bool _SMTPAuthentication
        {
            get { return SMTPAuthentication; }
            set { SMTPAuthentication = value; }
        }
        public static bool SMTPAuthentication
        {
            get { return _smtpAuthentication; }
            set { _smtpAuthentication = value; }
        }

        private static bool _useSMTPSSL;

        [Browsable(true)]
        [Category("Email Setup")]
        [DisplayName("Use SMTP SSL")]
        public bool _UseSMTPSSL
        {
            get { return UseSMTPSSL; }
            set { UseSMTPSSL = value; }
        }
        public static bool UseSMTPSSL
        {
            get { return _useSMTPSSL; }
            set { _useSMTPSSL = value; }
        }

        /// <summary>
        /// Defaults to false. It is only stored here and has no effect within this class.
        /// </summary>
        private static bool _displaySMTPErrors;

        [Browsable(true)]
        [Category("Email Setup")]
        [DisplayName("Display SMTP Errors")]
        public bool _DisplaySMTPErrors
        {
            get { return DisplaySMTPErrors; }
            set { DisplaySMTPErrors = value; }
        }
        public static bool DisplaySMTPErrors
        {
            get { return _displaySMTPErrors; }
            set { _displaySMTPErrors = value; }
        }

        /// <summary>
        /// SaveEmailAttachments and EmailAttachmentsPath are stored separately. The flag can be
        /// true while the path is still null.
        /// </summary>
        private static bool _saveemailAttachments;

        [Browsable(true)]
        [Category("Email Setup")]
        [DisplayName("Save Email Attachments")]
        public bool _SaveEmailAttachments
        {
            get { return SaveEmailAttachments; }
            set { SaveEmailAttachments = value; }
        }
        public static bool SaveEmailAttachments
        {
            get { return _saveemailAttachments; }
            set { _saveemailAttachments = value; }
        }

        private static bool _emailSaveSent;

        [Browsable(true)]
        [Category("Email Setup")]
        [DisplayName("Email Save Sent")]
        public bool _EmailSaveSent
        {
            get { return EmailSaveSent; }
            set { EmailSaveSent = value; }
        }
        public static bool EmailSaveSent
        {
            get { return _emailSaveSent; }
            set { _emailSaveSent = value; }
        }

        /// <summary>
        /// The path is stored exactly as assigned. It is not normalised, checked for existence or
        /// required to end with a separator.
        /// </summary>
        private static string _emailAttachmentsPath;

        [Browsable(true)]
        [Category("Email Setup")]
        [DisplayName("Email Attachment's Path")]
        public string _EmailAttachmentsPath
        {
            get { return EmailAttachmentsPath; }
            set { EmailAttachmentsPath = value; }
        }
        public static string EmailAttachmentsPath
        {
            get { return _emailAttachmentsPath; }
            set { _emailAttachmentsPath = value; }
        }       

        /// <summary>
        /// The public members are EmailNewSignature and _EmailNewSignature. Only the field is
        /// internal.
        /// </summary>
        private static string _emailNewSignature;

        [Browsable(true)]
        [Category("Email Setup")]
        [DisplayName("Email New Signature")]
        public string _EmailNewSignature
        {
            get { return EmailNewSignature; }
            set { EmailNewSignature = value; }
        }
        public static string EmailNewSignature
        {
            get { return _emailNewSignature; }
            set { _emailNewSignature = value; }
        }

        /// <summary>
        /// This signature is kept apart from EmailNewSignature. Assigning one does not fill the
        /// other, so either can be null while the other holds text.
        /// </summary>
        private static string _replyforwardSignature;

        [Browsable(true)]
        [Category("Email Setup")]
        [DisplayName("Reply Forward Signature")]
        public string _ReplyForwardSignature
        {
            get { return ReplyForwardSignature; }
            set { ReplyForwardSignature = value; }
        }
        public static string ReplyForwardSignature
        {
            get { return _replyforwardSignature; }
            set { _replyforwardSignature = value; }
        }

        #endregion
    }
}
