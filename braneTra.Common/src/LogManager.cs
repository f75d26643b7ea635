/*
 * Static hub for two process-wide events, RaiseMessage and RaiseUnhandledError, plus logging entry
 * points that LogSystemAttribute calls when a method exits or throws. Each event keeps its
 * subscribers in its own static delegate field. It adds and removes subscribers with a lock-free
 * compare-and-swap loop, so concurrent subscriptions never overwrite each other.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PostSharp.Aspects;

namespace braneTra.Common
{
    public class LogManager
    {
        /// <summary>
        /// Backing delegate for RaiseMessage; it is null while there are no subscribers.
        /// </summary>
        static EventHandler<ExceptionEventArgs> m_exception;
        /// <summary>
        /// Backing delegate for RaiseUnhandledError, kept separate from m_exception.
        /// </summary>
        static EventHandler<ExceptionEventArgs> m_error;

        public static event EventHandler<ExceptionEventArgs> RaiseMessage
        {
            add
            {
                EventHandler<ExceptionEventArgs> handler = m_exception;
                EventHandler<ExceptionEventArgs> initEvent;
                // Delegate.Combine builds a new immutable delegate. CompareExchange installs it
                // only if the field still holds the snapshot; otherwise it returns the current
                // value, which becomes the next snapshot, and the loop retries.
                do
                {
                    initEvent = handler;
                    EventHandler<ExceptionEventArgs> newEvent = (EventHandler<ExceptionEventArgs>)Delegate.Combine(initEvent, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref m_exception, newEvent, initEvent);
                } while (handler != initEvent);
            }
            remove
            {
                EventHandler<ExceptionEventArgs> handler = m_exception;
                EventHandler<ExceptionEventArgs> initEvent;
                do
                {
                    initEvent = handler;
                    // Delegate.Remove drops the last occurrence of the handler, leaves the list
                    // unchanged if the handler was never added, and yields null when it removes
                    // the only one.
                    EventHandler<ExceptionEventArgs> newEvent = (EventHandler<ExceptionEventArgs>)Delegate.Remove(initEvent, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref m_exception, newEvent, initEvent);
                } while (handler != initEvent);
            }
        }

        public static event EventHandler<ExceptionEventArgs> RaiseUnhandledError
        {
            add
            {
                EventHandler<ExceptionEventArgs> handler = m_error;
                EventHandler<ExceptionEventArgs> initEvent;
                // Same compare-and-swap loop as RaiseMessage, but applied to m_error.
                do
                {
                    initEvent = handler;
                    EventHandler<ExceptionEventArgs> newEvent = (EventHandler<ExceptionEventArgs>)Delegate.Combine(initEvent, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref m_error, newEvent, initEvent);
                } while (handler != initEvent);
            }
            remove
            {
                EventHandler<ExceptionEventArgs> handler = m_error;
                EventHandler<ExceptionEventArgs> initEvent;
                do
                {
                    initEvent = handler;
                    EventHandler<ExceptionEventArgs> newEvent = (EventHandler<ExceptionEventArgs>)Delegate.Remove(initEvent, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref m_error, newEvent, initEvent);
                } while (handler != initEvent);
            }
        }

        /// <summary>
        /// Called from LogSystemAttribute.OnException with the failing call's execution arguments.
        /// </summary>
        public static void WriteError(MethodExecutionArgs args)
        {
        }

        /// <summary>
        /// Called from LogSystemAttribute.OnExit, where args.MethodExecutionTag holds the UTC time
        /// stamped on entry.
        /// </summary>
        public static void WriteExecutionTime(MethodExecutionArgs args)
        {
        }

        /// <summary>
        /// Returns a FileInfo for the path and creates an empty file first if none exists. The
        /// stream from Create is closed at once so the file stays unlocked.
        /// </summary>
        static FileInfo GetOrCreateFile(string file)
        {
            var fi = new FileInfo(file);
            if (!fi.Exists)
            {
                var fs = fi.Create();
                fs.Close();
            }
            return fi;
        }

        private static void CheckDirectory()
        {
        }

        public static void DeleteFiles()
        {
        }
    }
}
