/*
 * The tests redirect the console into a buffer and check the exact text written by Maps.Logging's
 * Log, DefaultLogger and LogHelper. They cover severity-to-level mapping, the default originator
 * and category, how exceptions are rendered, brace handling and silence on null input. Trace is
 * also checked against a trace listener.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Maps.Logging;
using Maps.Logging.Interfaces;
using Maps.Logging.Logger;
using Xunit;

// Every test reads the one console, so none may run beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Maps.Logging.Tests
{
    public class LogTests
    {
        /// <summary>
        /// This is the expected default originator: calls that pass none show this entry-assembly
        /// name in the first bracket.
        /// </summary>
        private static readonly string EntryName = Assembly.GetEntryAssembly().GetName().Name;

        /// <summary>
        /// Console.Out is swapped only while the action runs and restored in finally, so a failing
        /// action cannot leave later tests writing into a dead buffer.
        /// </summary>
        private static string Capture(Action action)
        {
            var original = Console.Out;
            var writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(original);
            }

            return writer.ToString();
        }

        /// <summary>
        /// The exception is thrown and caught so that its StackTrace is filled in; the asserts
        /// compare against it, and an exception that was only constructed would have none.
        /// </summary>
        private static Exception Thrown(string message)
        {
            try
            {
                throw new InvalidOperationException(message);
            }
            catch (Exception e)
            {
                return e;
            }
        }

        [Fact]
        public void WriteFillsOriginatorAndCategoryAndPicksLevel()
        {
            var output = Capture(() =>
            {
                Log.Write("one", LogSeverity.Warning);
                Log.Write("two", LogSeverity.Error, "Startup");
                Log.Write("three", LogSeverity.Verbose, "Service", "Orig");
                Log.Write("four", "Hardware", "Orig");
            });

            // Severities map to level words: Warning stays Warning, Error stays Error, and Verbose
            // becomes Trace. The overload without a severity gives Info. A missing originator
            // becomes the entry assembly name, and a missing category becomes General.
            Assert.Contains(" Warning Unknown - [" + EntryName + "] [General] one" + Environment.NewLine, output);
            Assert.Contains(" Error Unknown - [" + EntryName + "] [Startup] two" + Environment.NewLine, output);
            Assert.Contains(" Trace Unknown - [Orig] [Service] three" + Environment.NewLine, output);
            Assert.Contains(" Info Unknown - [Orig] [Hardware] four" + Environment.NewLine, output);
        }

        [Fact]
        public void ExceptionsAreWrittenWithMessageAndStackTrace()
        {
            var exception = Thrown("broken");

            var written = Capture(() => Log.Write(exception, LogSeverity.Warning));
            var handled = Capture(() => Log.WriteException("failed", "Cat", "Orig", exception));

            // Writing an exception object logs its Message, a CRLF, then its StackTrace rather
            // than ToString; the literal \r\n ties this assert to that separator.
            Assert.Contains(" Warning Unknown - [" + EntryName + "] [General] broken\r\n" + exception.StackTrace, written);
            // WriteException logs at Error level although no severity is passed, and ends with a
            // space plus the exception's full ToString.
            Assert.Contains(" Error Unknown - [Orig] [Cat] failed " + exception, handled);
        }

        [Fact]
        public void TraceWritesTimeSeverityAndMessageToTraceAndConsole()
        {
            var listened = new StringWriter();
            var listener = new TextWriterTraceListener(listened);
            // Trace.Listeners is shared by the whole process, so the listener is removed in
            // finally.
            Trace.Listeners.Add(listener);
            try
            {
                var output = Capture(() => Log.Trace("tick", LogSeverity.Information));

                // A trace line carries only the time, the severity's declared name (Information,
                // not Info) and the message, with no type name or brackets.
                Assert.Matches(@"^\d\d:\d\d:\d\d\.\d{3} Information - tick\r?\n$", output);
                // Flush makes the listener's text complete before it is compared with the console
                // copy character for character.
                listener.Flush();
                Assert.Equal(output, listened.ToString());
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
        }

        [Fact]
        public void DefaultLoggerForwardsEveryMemberToLog()
        {
            ILogger logger = new DefaultLogger();
            var exception = Thrown("ex");

            var output = Capture(() =>
            {
                logger.Trace("t", LogSeverity.Error);
                logger.Write(exception, LogSeverity.Error);
                logger.Write("a", LogSeverity.Information);
                logger.Write("b", "Cat", "Orig");
                logger.Write("c", LogSeverity.Warning, "Cat");
                logger.Write("d", LogSeverity.Verbose, "Cat", "Orig");
                logger.WriteException("e", "Cat", "Orig", exception);
            });

            // Trace through the logger has no Unknown part, unlike each Write form below.
            Assert.Contains(" Error - t" + Environment.NewLine, output);
            Assert.Contains(" Error Unknown - [" + EntryName + "] [General] ex\r\n", output);
            Assert.Contains(" Info Unknown - [" + EntryName + "] [General] a", output);
            Assert.Contains(" Info Unknown - [Orig] [Cat] b", output);
            Assert.Contains(" Warning Unknown - [" + EntryName + "] [Cat] c", output);
            Assert.Contains(" Trace Unknown - [Orig] [Cat] d", output);
            Assert.Contains(" Error Unknown - [Orig] [Cat] e " + exception, output);
        }

        [Fact]
        public void LogHelperCarriesItsOriginator()
        {
            var helper = LogHelper.LogHelper.GetLogger("Orig");
            var exception = Thrown("ex");

            var output = Capture(() =>
            {
                helper.Write("message");
                helper.WriteException("failed", exception);
            });

            // A helper fills in the originator it was created with and puts a category word in the
            // second bracket: Information for Write and Error for WriteException.
            Assert.Contains(" Info Unknown - [Orig] [Information] message" + Environment.NewLine, output);
            Assert.Contains(" Error Unknown - [Orig] [Error] failed " + exception, output);
        }

        [Fact]
        public void BracesBecomeBracketsInWritesAndVanishInTraces()
        {
            var written = Capture(() => Log.Write("a {b} c", LogSeverity.Information, "Cat", "Orig"));
            var traced = Capture(() => Log.Trace("a {b} c", LogSeverity.Information));

            // Write turns braces into square brackets, while Trace drops them, so {b} is never
            // replaced by a value.
            Assert.Contains("[Orig] [Cat] a [b] c", written);
            Assert.EndsWith(" Information - a b c" + Environment.NewLine, traced);
        }

        [Theory]
        [InlineData(LogSeverity.Verbose, "Trace", "Verbose")]
        [InlineData(LogSeverity.Warning, "Warning", "Information")]
        public void LogHelperCategoryIsVerboseOnlyForVerbose(LogSeverity severity, string level, string category)
        {
            // The category follows the severity: Verbose gives category Verbose at level Trace,
            // and Warning gives category Information at level Warning.
            var output = Capture(() => LogHelper.LogHelper.Write("m", "Orig", severity));

            Assert.Contains(" " + level + " Unknown - [Orig] [" + category + "] m", output);
        }

        [Fact]
        public void LogHelperRefusesBlankOriginator()
        {
            // A whitespace-only originator counts as missing and is refused with
            // ArgumentNullException rather than ArgumentException.
            var error = Assert.Throws<ArgumentNullException>(() => LogHelper.LogHelper.GetLogger("  "));

            Assert.Equal("originator", error.ParamName);
        }

        [Fact]
        public void NullExceptionAndNullTraceMessageWriteNothing()
        {
            var output = Capture(() =>
            {
                // The cast selects the Exception overload. A null exception there, like a null
                // trace message, must write nothing, not even an empty line.
                Log.Write((Exception)null, LogSeverity.Error);
                Log.Trace(null, LogSeverity.Error);
            });

            Assert.Empty(output);
        }
    }
}
