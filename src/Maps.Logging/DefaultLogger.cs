/*
 * Implements ILogger as a thin adapter over the static Log type: each method passes its arguments,
 * unchanged and in the same order, to the Log overload with the same name and parameters. It keeps
 * no state, so any instance behaves like any other.
 */
using Maps.Logging.Interfaces;
using System;

namespace Maps.Logging.Logger
{
    public class DefaultLogger : ILogger
    {
        public void Trace(string message, LogSeverity severity)
        {
            Log.Trace(message, severity);
        }

        public void Write(Exception exception, LogSeverity severity)
        {
            Log.Write(exception, severity);
        }

        public void Write(string message, LogSeverity severity)
        {
            Log.Write(message, severity);
        }

        /// <summary>
        /// This is the only overload without a severity; it forwards just the category and
        /// originator.
        /// </summary>
        public void Write(string message, string category, string originator)
        {
            Log.Write(message, category, originator);
        }

        public void Write(string message, LogSeverity severity, string category)
        {
            Log.Write(message, severity, category);
        }

        public void Write(string message, LogSeverity severity, string category, string originator)
        {
            Log.Write(message, severity, category, originator);
        }

        public void WriteException(string message, string category, string originator, Exception exceptionToHandle)
        {
            Log.WriteException(message, category, originator, exceptionToHandle);
        }
    }
}
