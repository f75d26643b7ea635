/*
 * Exposes company-wide settings (posting and recap flags, start of week, SMTP email details and
 * add-on endpoints) to a property editor. Each setting is a pair of properties. An instance
 * property with an underscore name carries the DisplayName, Category and Browsable attributes that
 * the editor reads for its label, group and visibility. It forwards gets and sets unchanged to a
 * static property, which keeps the value in a static field, so a change made through any instance
 * is seen by all instances and by static callers. Frequency is the exception: its inner property
 * is an instance member, so its value belongs to the edited object alone.
 */
using PostSharp.Aspects;
using System.ComponentModel;
using System.Data.SqlClient;
namespace braneTra.Configuration
{
    public partial class CompanyPreference
    {
        /// <summary>
        /// The grid shows and edits this flag through its wrapper _EnableComplexARAP, which lies in
        /// another part of the class.
        /// </summary>
        public static bool EnableComplexARAP
        {
            get
            {
                return _enableComplexARAP;
            }
            set
            {
                // The field is static, so this setter changes the value for every
                // CompanyPreference instance at once.
                _enableComplexARAP = value;
            }
        }
        
        /// <summary>
        /// The editor lists public instance properties and skips static ones, so this wrapper is
        /// what lets it show and edit the static setting below. DisplayName gives the row label and
        /// Category the group heading.
        /// </summary>
        [DisplayName("Recap Displays Posted Entries Only")]
        [Category("Default")]
        [Browsable(true)]
        public bool _RecapDisplaysPostedEntriesOnly
        {
            get
            {
                return IsRecapDisplaysPostedEntriesOnly;
            }
            set
            {
                IsRecapDisplaysPostedEntriesOnly = value;
            }
        }
        /// <summary>
        /// Holds the value in a static field, so it can be read without a CompanyPreference
        /// instance and shows what the wrapper last wrote.
        /// </summary>
        public static bool IsRecapDisplaysPostedEntriesOnly
        {
            get
            {
                return _recapdisplayPostedEntriesOnly;
            }
            set
            {
                _recapdisplayPostedEntriesOnly = value;
            }
        }

		/// <summary>
		/// Same wrapper pattern: the editor edits this instance property, and the write lands in
		/// the shared static field through CheckReversalForVoidingOptions.
		/// </summary>
		[DisplayName("Check Reversal For Voiding Options")]
        [Category("Default")]
        [Browsable(true)]
        public bool _CheckReversalForVoidingOptions
        {
            get
            {
                return CheckReversalForVoidingOptions;
            }
            set
            {
                CheckReversalForVoidingOptions = value;
            }
        }
        /// <summary>
        /// No check or side effect on set. The stored flag is exactly what the editor or a static
        /// caller last assigned.
        /// </summary>
        public static bool CheckReversalForVoidingOptions
        {
            get
            {
                return _checkreversalForVoidingOptions;
            }
            set
            {
                _checkreversalForVoidingOptions = value;
            }
        }

        /// <summary>
        /// Grouped under "Default" with the two flags above, so the editor shows them together.
        /// </summary>
        [DisplayName("Standard Cost Update")]
        [Category("Default")]
        [Browsable(true)]
        public bool _StandardCostUpdate
        {
            get
            {
                return StandardCostUpdate;
            }
            set
            {
                StandardCostUpdate = value;
            }
        }
        /// <summary>
        /// Static backing property for the standard cost flag, shared by all instances.
        /// </summary>
        public static bool StandardCostUpdate
        {
            get
            {
                return _standardCostUpdate;
            }
            set
            {
                _standardCostUpdate = value;
            }
        }
        
        /// <summary>
        /// Unlike the flags above, this row is grouped under "Default Setup", and its Description
        /// text is shown in the editor's help area when the row is selected.
        /// </summary>
        [DisplayName("Default Ship Via"), Category("Default Setup"), Browsable(true), Description("Default ship via field")]
        
        public StartOfWeek _StartOfWeek
        {
            get
            {
                return StartOfWeek;
            }
            set
            {
                StartOfWeek = value;
            }
        }
        /// <summary>
        /// The property has the same name as its type. C# resolves the name to this property in
        /// expressions and to the type in type positions, so the wrapper above reads and writes the
        /// static property.
        /// </summary>
        public static StartOfWeek StartOfWeek
        {
            get
            {
                return _startOfWeek;
            }
            set
            {
                _startOfWeek = value;
            }
        }

        /// <summary>
        /// Starts the "Email" group. The string is stored as given, with null and empty accepted.
        /// </summary>
        [DisplayName("SMTP Server")]
        [Category("Email")]
        [Browsable(true)]
        public string _SMTPServer
        {
            get
            {
                return SMTPServer;
            }
            set
            {
                SMTPServer = value;
            }
        }
        public static string SMTPServer
        {
            get
            {
                return _smtpServer;
            }
            set
            {
                _smtpServer = value;
            }
        }

        /// <summary>
        /// The value passes through with no range check, so 0, negative or out-of-range port
        /// numbers are stored as entered.
        /// </summary>
        [DisplayName("Mail Server Port")]
        [Category("Email")]
        [Browsable(true)]
        public int _MailServerPort
        {
            get
            {
                return MailServerPort;
            }
            set
            {
                MailServerPort = value;
            }
        }
        /// <summary>
        /// Backed by _smtpPort, so the property name and the field name differ.
        /// </summary>
        public static int MailServerPort
        {
            get
            {
                return _smtpPort;
            }
            set
            {
                _smtpPort = value;
            }
        }

        /// <summary>
        /// Stored as a bool only. Nothing here links it to the username and password rows below.
        /// </summary>
        [DisplayName("SMTP Authentication")]
        [Category("Email")]
        [Browsable(true)]
        public bool _SMTPAuthentication
        {
            get
            {
                return SMTPAuthentication;
            }
            set
            {
                SMTPAuthentication = value;
            }
        }
        public static bool SMTPAuthentication
        {
            get
            {
                return _smtpAuthentication;
            }
            set
            {
                _smtpAuthentication = value;
            }
        }

        /// <summary>
        /// Wraps UseSMTPSSL, which is backed by _enableSSL, so the three names differ.
        /// </summary>
        [DisplayName("Use SMTP SSL")]
        [Category("Email")]
        [Browsable(true)]
        public bool _UseSMTPSSL
        {
            get
            {
                return UseSMTPSSL;
            }
            set
            {
                UseSMTPSSL = value;
            }
        }
        /// <summary>
        /// Static setting shared by all instances, like the other email values.
        /// </summary>
        public static bool UseSMTPSSL
        {
            get
            {
                return _enableSSL;
            }
            set
            {
                _enableSSL = value;
            }
        }

        /// <summary>
        /// Username string, stored without trimming or validation.
        /// </summary>
        [DisplayName("SMTP Username")]
        [Category("Email")]
        [Browsable(true)]
        public string _SMTPUsername
        {
            get
            {
                return SMTPUsername;
            }
            set
            {
                SMTPUsername = value;
            }
        }
        public static string SMTPUsername
        {
            get
            {
                return _smtpUsername;
            }
            set
            {
                _smtpUsername = value;
            }
        }

        /// <summary>
        /// The wrapper is spelled _SmtpPassword, while the static property is SMTPPassword. The
        /// value passes through unchanged.
        /// </summary>
        [DisplayName("SMTP Password")]
        [Category("Email")]
        [Browsable(true)]
        public string _SmtpPassword
        {
            get
            {
                return SMTPPassword;
            }
            set
            {
                SMTPPassword = value;
            }
        }
        /// <summary>
        /// Static store for the password string, shared process-wide.
        /// </summary>
        public static string SMTPPassword
        {
            get
            {
                return _smtpPassword;
            }
            set
            {
                _smtpPassword = value;
            }
        }

        /// <summary>
        /// Sender address, stored without format validation.
        /// </summary>
        [DisplayName("From Email")]
        [Category("Email")]
        [Browsable(true)]
        public string _FromEmail
        {
            get
            {
                return FromEmail;
            }
            set
            {
                FromEmail = value;
            }
        }
        /// <summary>
        /// Static store for the sender address, so all instances read the same value.
        /// </summary>
        public static string FromEmail
        {
            get
            {
                return _fromEmail;
            }
            set
            {
                _fromEmail = value;
            }
        }

        /// <summary>
        /// Display name paired with FromEmail in the Email group.
        /// </summary>
        [DisplayName("From Name")]
        [Category("Email")]
        [Browsable(true)]
        public string _FromName
        {
            get
            {
                return FromName;
            }
            set
            {
                FromName = value;
            }
        }
        public static string FromName
        {
            get
            {
                return _fromName;
            }
            set
            {
                _fromName = value;
            }
        }

		/// <summary>
		/// Starts the "Addons" group. The static property is backed by _websiteBizCore.
		/// </summary>
		[DisplayName("BC Website")]
        [Category("Addons")]
        [Browsable(true)]
        public string _BCWebsite
        {
            get
            {
                return BCWebsite;
            }
            set
            {
                BCWebsite = value;
            }
        }
        /// <summary>
        /// Static store for the website string, shared by all instances.
        /// </summary>
        public static string BCWebsite
        {
            get
            {
                return _websiteBizCore;
            }
            set
            {
                _websiteBizCore = value;
            }
        }

        /// <summary>
        /// Wraps an instance property, unlike the other wrappers, so the edited value stays with
        /// this object.
        /// </summary>
        [DisplayName("Frequency")]
        [Category("Addons")]
        [Browsable(true)]
        public string _Frequency
        {
            get
            {
                return Frequency;
            }
            set
            {
                Frequency = value;
            }
        }
        /// <summary>
        /// Instance property backed by _setFrequency. Separate CompanyPreference objects can hold
        /// different values, and static callers cannot reach it without an instance.
        /// </summary>
        public string Frequency
        {
            get
            {
                return _setFrequency;
            }
            set
            {
                _setFrequency = value;
            }
        }

        /// <summary>
        /// Add-on server setting, shown in the Addons group.
        /// </summary>
        [DisplayName("Mercury Credit Server")]
        [Category("Addons")]
        [Browsable(true)]
        public string _MercuryCreditServer
        {
            get
            {
                return MercuryCreditServer;
            }
            set
            {
                MercuryCreditServer = value;
            }
        }
        /// <summary>
        /// Static store for the credit server string. A write from any instance replaces it for
        /// all.
        /// </summary>
        public static string MercuryCreditServer
        {
            get
            {
                return _mercuryCreditServer;
            }
            set
            {
                _mercuryCreditServer = value;
            }
        }
    }
}
