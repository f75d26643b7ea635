/*
 * Exposes static application-wide events for force-closing windows and for logging off, and a base
 * argument class that carries a resource namespace and assembly. FormClose offers the close to
 * each subscriber in turn and stops at the first that sets Cancel. LogOff raises the log-off event
 * once, passing along any exception.
 */
using System;
using IdeaBlade.Validation;
using IdeaBlade.EntityModel;

namespace braneTra.Common
{
    public class ApplicationSystem
    {
        public static event EventHandler<ForceCloseArgs> ApplicationWideClose;
        public static event EventHandler<TokenEventArgs> LoggingOff;

        /// <summary>
        /// Perform a forceclose of both MDI and other child windows via this static
        /// </summary>
        public static bool FormClose(object sender = null)
        {
            if (ApplicationWideClose != null)
            {
                // Handlers are invoked one by one rather than through the multicast call, so a
                // cancel can stop the remaining handlers.
                Delegate[] handlers = ApplicationWideClose.GetInvocationList();
                foreach (Delegate d in handlers)
                {
                    // A fresh argument per handler keeps one handler's Cancel from carrying over
                    // to the next.
                    ForceCloseArgs forceClose = new ForceCloseArgs();
                    d.DynamicInvoke(sender, forceClose);
                    if (forceClose.Cancel)
                        return false;
                }
            }

            // True when there are no subscribers or none cancelled.
            return true;
        }

        public static void LogOff(object sender = null, Exception ex = null)
        {
            if (LoggingOff != null)
                LoggingOff(sender, new TokenEventArgs() { Exception = ex });
        }

    }
    /// <summary>
    /// Base Argument class used for custom process reporting
    /// </summary>
    public class MessageArgs
    {
        string resourceNameSpace;
        public string ResourceNameSpace
        {
            get
            {
                return resourceNameSpace;
            }
            set
            {
                resourceNameSpace = value;
            }
        }

        System.Reflection.Assembly resourceAssembly;
        public System.Reflection.Assembly ResourceAssembly
        {
            get
            {
                return resourceAssembly;
            }
            set
            {
                resourceAssembly = value;
            }
        }

    }
}
