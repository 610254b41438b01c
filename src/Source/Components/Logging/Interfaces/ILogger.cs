/*
 * Instance contract with the same members and overloads as the static Log class, so code can log
 * through an interface rather than the static calls.
 */
using System;

namespace Maps.Logging.Interfaces
{
    public interface ILogger
    {
        void Trace(string message, LogSeverity severity);

        void Write(string message, LogSeverity severity);

        void Write(Exception exception, LogSeverity severity);

        void Write(string message, LogSeverity severity, string category);

        /// <summary>
        /// The matching Log overload logs this at Information severity.
        /// </summary>
        void Write(string message, string category, string originator);

        void Write(string message, LogSeverity severity, string category, string originator);

        void WriteException(string message, string category, string originator, Exception exceptionToHandle);
    }
}
