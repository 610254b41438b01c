/*
 * Static logging facade that forwards messages to Maps.LoggingService.Log, with each message
 * prefixed as "[originator] [category] ". The Write overloads fill in what the caller leaves out:
 * the originator from the entry assembly name, the category "General" and the severity
 * Information. They then go through WriteInternal, which replaces braces with square brackets and
 * picks the service call by severity. WriteException passes its message and exception straight to
 * the service's Error call without that brace replacement. Trace does not use the service: it
 * writes a timestamped line to System.Diagnostics.Trace and to the console.
 */
using System;
using System.Diagnostics;
using Maps.LoggingService;

namespace Maps.Logging
{
    public sealed class Log
    {
        /// <summary>
        /// The private constructor stops instances from being created, since every member is
        /// static.
        /// </summary>
        private Log()
        {
        }

        public static void Write(string message, LogSeverity severity)
        {
            // GetEntryAssembly returns null when there is no entry assembly, so the originator
            // then falls back to an empty string.
            var callingAssemblyName = System.Reflection.Assembly.GetEntryAssembly() == null ? string.Empty : System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
            WriteInternal(message, callingAssemblyName, severity, "General");
        }

        public static void Write(string message, LogSeverity severity, string category)
        {
            var callingAssemblyName = System.Reflection.Assembly.GetEntryAssembly() == null ? string.Empty : System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
            WriteInternal(message, callingAssemblyName, severity, category);
        }

        public static void Write(string message, LogSeverity severity, string category, string originator)
        {
            WriteInternal(message, originator, severity, category);
        }

        public static void Write(string message, string category, string originator)
        {
            WriteInternal(message, originator, LogSeverity.Information, category);
        }

        public static void Write(Exception exception, LogSeverity severity)
        {
            // Get the calling assembly name.
            var callingAssemblyName = System.Reflection.Assembly.GetEntryAssembly() == null ? string.Empty : System.Reflection.Assembly.GetEntryAssembly().GetName().Name;

            if (exception != null)
            {
                // Line breaks are removed from the message so it stays on one line, and the stack
                // trace follows after a single CRLF; a null exception logs nothing.
                WriteInternal(exception.Message.Replace("\r\n", string.Empty) + "\r\n" + exception.StackTrace, callingAssemblyName, severity, "General");
            }
        }

        public static void WriteException(string message, string category, string originator, Exception exceptionToHandle)
        {
            // The message is not passed through ReplaceSpecialCharacters, so any braces reach the
            // service unchanged.
            Maps.LoggingService.Log.Error(typeof(Unknown), "[" + originator + "] [" + category + "] " + message, exceptionToHandle);
        }


        public static void Trace(string message, LogSeverity severity)
        {
            if (message != null)
            {
                // Unlike WriteInternal, this drops braces entirely, so "a {0}" becomes "a 0".
                string formattedMessage = message.Replace("{", String.Empty).Replace("}", String.Empty);

                // "hh" is a 12-hour clock: a Warning "disk full" at 14:05:03.250 prints
                // "02:05:03.250 Warning - disk full".
                var debugMessage = string.Format("{0:hh:mm:ss.fff} {1} - {2}", DateTime.Now, severity.ToString(), formattedMessage);
                System.Diagnostics.Trace.WriteLine(debugMessage);
                Console.WriteLine(debugMessage);
            }
        }

        /// <summary>
        /// A severity outside the four cases falls through the switch and logs nothing.
        /// </summary>
        private static void WriteInternal(string message, string originator, LogSeverity severity, string category)
        {
            var formattedMessage = ReplaceSpecialCharacters(message);

            switch(severity)
            {
                case LogSeverity.Error:
                    Maps.LoggingService.Log.Error(typeof(Unknown), "[" + originator + "] [" + category + "] " + formattedMessage, null);
                    break;

                case LogSeverity.Warning:
                    Maps.LoggingService.Log.Warning(typeof(Unknown), "[" + originator + "] [" + category + "] " + formattedMessage, null);
                    break;

                case LogSeverity.Information:
                    Maps.LoggingService.Log.Info(typeof(Unknown), "[" + originator + "] [" + category + "] " + formattedMessage);
                    break;

                case LogSeverity.Verbose:
                    Maps.LoggingService.Log.Trace(typeof(Unknown), "[" + originator + "] [" + category + "] " + formattedMessage, null);
                    break;
            }
        }

        private static string ReplaceSpecialCharacters(string message)
        {
            // For example, "id {7}" becomes "id [7]"; a null message throws here.
            var formattedMessage = message.Replace('{', '[');
            formattedMessage = formattedMessage.Replace('}', ']');

            return formattedMessage;
        }

        /// <summary>
        /// Passed as the type argument to every service call.
        /// </summary>
        private class Unknown {}
    }
}
