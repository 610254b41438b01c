/*
 * Four public entry points pass a fixed level word to one private formatter. The formatter writes
 * the time, that word, the short name of the given type and the message, and then the exception's
 * text when one is given.
 */
using System;

namespace Maps.LoggingService
{
    // The library's own writer: every entry of Maps.Logging.Log ends here, as one line on standard output.
    public sealed class Log
    {
        private Log()
        {
        }

        public static void Error(Type type, string message, Exception exception)
        {
            WriteInternal("Error", type, message, exception);
        }

        public static void Warning(Type type, string message, Exception exception)
        {
            WriteInternal("Warning", type, message, exception);
        }

        public static void Info(Type type, string message)
        {
            WriteInternal("Info", type, message, null);
        }

        public static void Trace(Type type, string message, Exception exception)
        {
            WriteInternal("Trace", type, message, exception);
        }

        private static void WriteInternal(string level, Type type, string message, Exception exception)
        {
            // hh is the 12-hour clock with no AM/PM marker, so 1 am and 1 pm both print as 01.
            // type must not be null, because its Name is read.
            var line = string.Format("{0:hh:mm:ss.fff} {1} {2} - {3}", DateTime.Now, level, type.Name, message);

            if (exception != null)
            {
                line += " " + exception;
            }

            Console.WriteLine(line);
        }
    }
}
