/*
 * Holds five process-wide static slots typed as object; each stays null until a caller assigns it,
 * and every reader then sees that value.
 */
using System.Configuration;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace braneTra.Configuration
{
    public class SecurityPermissions 
    {
        public static object Controls { get; set; }
        public static object Forms { get; set; }
        public static object Menu { get; set; }
        public static object RequiredControls { get; set; }
        public static object DefaultValues { get; set; }
    }
}
