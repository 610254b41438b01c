/*
 * Logs messages tagged with an originator, either through static calls that take it each time or
 * through a GetLogger instance that stores it. The instance methods delegate to the static ones,
 * which pick a category string and call Log.
 */
using Maps.Logging.Interfaces;
using System;

namespace Maps.Logging.LogHelper
{
    public class LogHelper : ILogHelper
    {
        private string originator;

        public static ILogHelper GetLogger(string originator)
        {
            // Null, empty or whitespace-only names throw, so GetLogger never returns a helper with
            // a blank originator.
            if (string.IsNullOrWhiteSpace(originator))
                throw new ArgumentNullException("originator", "Originator must have a value");

            return new LogHelper() { originator = originator };
        }

        public static void Write(string message, string originator, LogSeverity severity = LogSeverity.Information)
        {
            // Only Verbose gets its own category; any other severity, such as Error, is filed
            // under Information's category, while the severity itself is passed on unchanged.
            var category = severity == LogSeverity.Verbose ? EnumStringAttribute.GetStringValue(LogSeverity.Verbose) : EnumStringAttribute.GetStringValue(LogSeverity.Information);

            Log.Write(message, severity, category, originator);
        }

        public static void WriteException(string message, string originator, Exception exceptionToHandle)
        {
            Log.WriteException(message, EnumStringAttribute.GetStringValue(LogSeverity.Error), originator, exceptionToHandle);
        }

        public void Write(string message, LogSeverity severity = LogSeverity.Information)
        {
            Write(message, this.originator, severity);
        }

        public void WriteException(string message, Exception exceptionToHandle)
        {
            WriteException(message, this.originator, exceptionToHandle);
        }
    }
}
