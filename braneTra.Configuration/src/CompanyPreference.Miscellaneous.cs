/*
 * Holds company-wide settings in static properties backed by static fields, so every
 * CompanyPreference instance sees the same concurrency ID and LINQ flag.
 */
#region Using Directives

using System.ComponentModel;
using System.Configuration;
using Gibraltar.Agent;

#endregion
namespace braneTra.Configuration
{
    public partial class CompanyPreference
    {
        #region Properties
      	
        public static int ConcurrencyID
        {
            get { return CompanyPreference._concurrencyID; }
            set { CompanyPreference._concurrencyID = value; }
        }

        /// <summary>
        /// Instance wrapper over static UseLINQ, so setting it through any instance changes the
        /// shared flag; Browsable(false) hides it from property grids.
        /// </summary>
        [Browsable(false)]
        [DisplayName("Use LINQ")]
        [Category("Miscellaneous")]
        public bool _UseLINQ
        {
            get { return UseLINQ; }
            set { UseLINQ = value; }
        }

        public static bool UseLINQ
        {
            get { return CompanyPreference._useLINQ; }
            set { CompanyPreference._useLINQ = value; }
        }

        #endregion
    }
}
