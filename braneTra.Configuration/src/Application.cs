/*
 * Static application settings shared process-wide. The installation ID is rebuilt from a network
 * adapter's hardware address on every read, and the log paths are rebuilt under the roaming
 * AppData folder on every read. The locale table, version and integration flag are plain static
 * fields. They stay null or false until a caller assigns them, so they must be set before they are
 * read.
 */
using System;
using System.Net.NetworkInformation;
using PostSharp.Aspects;
using Gibraltar;
using braneTra.Configuration.Aspects;
using System.Data;

namespace braneTra.Configuration
{
    /// <summary>
    /// Holds application-wide settings and log file locations.
    /// </summary>
    [Gibraltar.Agent.PostSharp.GException]
    public class Application
    
    {
        /// <summary>
        /// Client-based unique installation identifier. 
        /// </summary>
        public static string InstallationID
        {
            get
            {
                // Stays empty if no adapter is up, or if the first adapter that is up has no
                // hardware address.
                string r = "";
                // Gets the MAC address of the first operational network interface.
                NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface adapter in nics)
                {
                    if (adapter.OperationalStatus == OperationalStatus.Up)
                    {
                        // PhysicalAddress.ToString gives hex digits without separators, for
                        // example "00155D0A1B2C".
                        r += adapter.GetPhysicalAddress().ToString();
                        // Stopping here keeps only one adapter's address, so the ID can change if
                        // interfaces come up in a different order.
                        break;
                    }
                }

                return r;
            }
        }
        /// <summary>
        /// Shared by all callers with no locking; a new assignment replaces the table for everyone.
        /// </summary>
        private static DataTable localeTable;
        public static DataTable LocaleTable
        {
            get
            {
                return localeTable;
            }
            set
            {
                localeTable = value;
            }
        }

        public static string LogDirectory
        {
            get
            {
                // Combines to "<roaming AppData>\braneTra\Log". Nothing here creates the folder.
                return string.Format(@"{0}\Log",Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\braneTra");
            }
        }
        public static string LogFile
        {
            get
            {
                return string.Format(@"{0}\ApplicationLog.txt", LogDirectory);
            }
        }
        /// <summary>
        /// Sits next to LogFile, giving for example "&lt;roaming
        /// AppData&gt;\braneTra\Log\ApplicationErrors.txt".
        /// </summary>
        public static string ErrorFile
        {
            get
            {
                return string.Format(@"{0}\ApplicationErrors.txt", LogDirectory);
            }
        }
        private static string version;
        public static string Version
        {
            get
            {
                return version;
            }
            set
            {
                version = value;
            }
        }
        /// <summary>
        /// False until a caller sets it.
        /// </summary>
        private static bool allowIntegrationPoints;
        public static bool AllowIntegrationPoints
        {
            get
            {
                return allowIntegrationPoints;
            }
            set
            {
                allowIntegrationPoints = value;
            }
        }
        
    }
}
