using System;
using System.ComponentModel;
using Gibraltar.Agent;

namespace braneTra.Configuration
{
    public partial class CompanyPreference
    {
        /// <summary>
        /// Each underscored instance property only forwards to its static twin, so every instance
        /// reads and writes the same process-wide value. Editing any instance in a property grid
        /// changes the setting for all code that reads the statics.
        /// </summary>
        [Category("Purchases"), Browsable(true), Description("Display vendor notes when opening existing orders."), DisplayName("Show Vendor Notes Existing")]
        public bool _ShowVendorNotesExisting { get { return ShowVendorNotesExisting; } set { ShowVendorNotesExisting = value; } }
        /// <summary>
        /// The statics are what the rest of the program reads. The instance wrappers exist only so
        /// the grid, which lists instance properties, can show and group them. Keep each wrapper
        /// and its static paired when renaming.
        /// </summary>
        public static bool ShowVendorNotesExisting { get { return _showVendorNotesExisting; } set { _showVendorNotesExisting = value; } }

        /// <summary>
        /// Assigning null here stores null as the shared default, because the setter passes values
        /// through unchanged.
        /// </summary>
        [Category("Purchases"), Browsable(true), Description("Default reference on the transactions."), DisplayName("Default Reference")]
        public string _DefaultReference { get { return DefaultReference; } set { DefaultReference = value; } }
        public static string DefaultReference { get { return _defaultReference; } set { _defaultReference = value; } }

        [Category("Purchases"), Browsable(true), Description("Default order number on the transactions."), DisplayName("Default Order Number")]
        public string _DefaultOrderNumber { get { return DefaultOrderNumber; } set { DefaultOrderNumber = value; } }
        public static string DefaultOrderNumber { get { return _defaultOrderNumber; } set { _defaultOrderNumber = value; } }

        [Category("Purchases"), Browsable(true), Description("Default ordered by on the transactions."), DisplayName("Default Order By")]
        public string _DefaultOrderBy { get { return DefaultOrderBy; } set { DefaultOrderBy = value; } }
        public static string DefaultOrderBy { get { return _defaultOrderBy; } set { _defaultOrderBy = value; } }

        [Category("Payroll"), Browsable(true), DisplayName("Defaul tHours")]
        public PaycheckDefaultHours _DefaultHours { get { return DefaultHours; } set { DefaultHours = value; } }
        public static PaycheckDefaultHours DefaultHours { get { return _paycheckDefaultHours; } set { _paycheckDefaultHours = value; } }

        /// <summary>
        /// The grid offers the DayOfWeek enum values, so only Sunday through Saturday can be picked
        /// here. Code setting the static directly can still store any integer cast to DayOfWeek.
        /// </summary>
        [Category("Payroll"), Browsable(true), DisplayName("First Day of Week")]
        public DayOfWeek _FirstDayWeek { get { return FirstDayWeek; } set { FirstDayWeek = value; } }
        public static DayOfWeek FirstDayWeek { get { return _firstdayWeek; } set { _firstdayWeek = value; } }

        [Category("Payroll"), Browsable(true), DisplayName("Default Pay Period")]
        public DefaultPayPeriod _DefaultPayPeriod { get { return DefaultPayPeriod; } set { DefaultPayPeriod = value; } }
        public static DefaultPayPeriod DefaultPayPeriod { get { return _defaultpayPeriod; } set { _defaultpayPeriod = value; } }


        [Category("Payroll"), Browsable(true), DisplayName("Time Clock Military Time")]
        public bool _TimeClockMilitaryTime { get { return TimeClockMilitaryTime; } set { TimeClockMilitaryTime = value; } }
        public static bool TimeClockMilitaryTime { get { return _timeclockMilitaryTime; } set { _timeclockMilitaryTime = value; } }

        [Category("Payroll"), Browsable(true), DisplayName("Recurr Paycheck Warning")]
        public bool _RecurrPaycheckWarning { get { return RecurrPaycheckWarning; } set { RecurrPaycheckWarning = value; } }
        public static bool RecurrPaycheckWarning { get { return _recurrPaycheckWarning; } set { _recurrPaycheckWarning = value; } }

        /// <summary>
        /// The three casing settings are independent. Each Category and DisplayName attribute only
        /// decides where and how the grid lists a property, not its value or behaviour.
        /// </summary>
        [Category("Default"), Browsable(true), DisplayName("Text Field Case")]
        public FieldCasing _Text { get { return Text; } set { Text = value; } }
        public static FieldCasing Text { get { return _textfieldCase; } set { _textfieldCase = value; } }

        [Category("Default"), Browsable(true), DisplayName("Primary Field Case")]
        public FieldCasing _Primary { get { return Primary; } set { Primary = value; } }
        public static FieldCasing Primary { get { return _primaryfieldCase; } set { _primaryfieldCase = value; } }

        [Category("Default"), Browsable(true), DisplayName("Sentence Field Case")]
        public FieldCasing _Sentence { get { return Sentence; } set { Sentence = value; } }
        public static FieldCasing Sentence { get { return _sentencefieldCase; } set { _sentencefieldCase = value; } }

        /// <summary>
        /// No value is checked on the way in. Whatever the grid or the caller assigns becomes the
        /// shared setting immediately.
        /// </summary>
        [Category("Default"), Browsable(true), DisplayName("Discount")]
        public ApplyDiscountInterest _Discount { get { return Discount; } set { Discount = value; } }
        public static ApplyDiscountInterest Discount { get { return _applyDiscount; } set { _applyDiscount = value; } }

        [Category("Default"), Browsable(true), DisplayName("Apply Payments")]
        public bool _ApplyPayments { get { return ApplyPayments; } set { ApplyPayments = value; } }
        public static bool ApplyPayments { get { return _applyPayments; } set { _applyPayments = value; } }

        [Category("Default"), Browsable(true), DisplayName("Allow Zero GL")]
        public bool _AllowZeroGL { get { return AllowZeroGL; } set { AllowZeroGL = value; } }
        public static bool AllowZeroGL { get { return _allowZeroGL; } set { _allowZeroGL = value; } }

        /// <summary>
        /// This wrapper follows the same forwarding pattern, with the static EnableComplexARAP
        /// holding the shared value.
        /// </summary>
        [Category("Default"), Browsable(true), DisplayName("Enable Complex AR/AP")]
        public bool _EnableComplexARAP { get { return EnableComplexARAP; } set { EnableComplexARAP = value; } }
    }
}
