/*
 * Minimal logging contract: messages with a severity that defaults to Information, or exceptions
 * with a message.
 */
using System;

namespace Maps.Logging.Interfaces
{
    public interface ILogHelper
    {
        void Write(string message, LogSeverity severity = LogSeverity.Information);

        void WriteException(string message, Exception exceptionToHandle);
    }
}
